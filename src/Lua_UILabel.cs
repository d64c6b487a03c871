/*
 * Binds UILabel for Lua under UIWidget, with no constructor. It exposes GetUrlAtPosition and five
 * read-write instance members: text, fontSize, fontStyle, ambigiousFont and colorLast. Each getter
 * pushes true and the value, then returns 2. Each setter converts the value at index 2 to the
 * member's type, assigns it and returns 1.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UILabel : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetUrlAtPosition(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			UnityEngine.Vector3 a1;
			// The Vector3 position is read from index 2. Whatever GetUrlAtPosition returns is
			// pushed unchanged after the success flag.
			checkType(l,2,out a1);
			var ret=self.GetUrlAtPosition(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_text(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.text);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_text(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			System.String v;
			// The new text comes from index 2 and is assigned as given; this wrapper does no
			// checking of its own.
			checkType(l,2,out v);
			self.text=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_fontSize(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fontSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_fontSize(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			System.Int32 v;
			// fontSize is read as an integer. The wrapper applies no range check before assigning
			// it.
			checkType(l,2,out v);
			self.fontSize=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_fontStyle(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			// fontStyle is an enum, so it crosses to Lua as its integer value through pushEnum
			// rather than pushValue.
			pushEnum(l,(int)self.fontStyle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_fontStyle(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			UnityEngine.FontStyle v;
			// checkEnum turns the Lua value at index 2 back into FontStyle. The integer produced
			// by the getter round-trips through here.
			checkEnum(l,2,out v);
			self.fontStyle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_ambigiousFont(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ambigiousFont);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_ambigiousFont(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			UnityEngine.Object v;
			// The member is typed UnityEngine.Object, so any value checkType can convert to that
			// type is accepted.
			checkType(l,2,out v);
			self.ambigiousFont=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_colorLast(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.colorLast);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_colorLast(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			UnityEngine.Color v;
			// colorLast is converted to a UnityEngine.Color from index 2, like the other colour
			// setters in these bindings.
			checkType(l,2,out v);
			self.colorLast=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UILabel");
		addMember(l,GetUrlAtPosition);
		addMember(l,"text",get_text,set_text,true);
		addMember(l,"fontSize",get_fontSize,set_fontSize,true);
		addMember(l,"fontStyle",get_fontStyle,set_fontStyle,true);
		addMember(l,"ambigiousFont",get_ambigiousFont,set_ambigiousFont,true);
		addMember(l,"colorLast",get_colorLast,set_colorLast,true);
		createTypeMetatable(l,null, typeof(UILabel),typeof(UIWidget));
	}
}
