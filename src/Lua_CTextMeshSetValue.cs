/*
 * Exposes CTextMeshSetValue, a MonoBehaviour, to Lua through SLua. Methods and the text, tms,
 * resetShadow and shadowOffset members are all reached through an object passed as argument 1;
 * each wrapper converts its arguments with checkType, calls or assigns on that object, pushes true
 * plus any result, and reports exceptions through error.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CTextMeshSetValue : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetText(IntPtr l) {
		try {
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
			// GetText's return value goes back as the second result; get_text below reads the text
			// member instead of calling this method.
			var ret=self.GetText();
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
	static public int SetText(IntPtr l) {
		try {
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetText(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetFont(IntPtr l) {
		try {
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
			// GetFont is invoked only for its effect; Lua gets just the success flag.
			self.GetFont();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetColorHex(IntPtr l) {
		try {
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
			System.String a1;
			// The colour comes in as a string here, whereas SetColor below takes a
			// UnityEngine.Color converted by checkType.
			checkType(l,2,out a1);
			self.SetColorHex(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetColor(IntPtr l) {
		try {
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
			UnityEngine.Color a1;
			// The Lua value at index 2 is converted to a UnityEngine.Color struct before SetColor
			// runs.
			checkType(l,2,out a1);
			self.SetColor(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SaveFont(IntPtr l) {
		try {
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
			self.SaveFont();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ClearReference(IntPtr l) {
		try {
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
			// ClearReference takes no arguments besides self and returns only the flag to Lua.
			self.ClearReference();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_text(IntPtr l) {
		try {
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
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
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// Assigns the text member directly; SetText above is a separate call and is not
			// invoked here.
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
	static public int get_tms(IntPtr l) {
		try {
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.tms);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_tms(IntPtr l) {
		try {
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
			System.Collections.Generic.List<UnityEngine.TextMesh> v;
			// The whole List<TextMesh> reference is replaced by the one converted from Lua;
			// nothing is merged into the old list.
			checkType(l,2,out v);
			self.tms=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_resetShadow(IntPtr l) {
		try {
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.resetShadow);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_resetShadow(IntPtr l) {
		try {
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.resetShadow=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_shadowOffset(IntPtr l) {
		try {
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shadowOffset);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_shadowOffset(IntPtr l) {
		try {
			CTextMeshSetValue self=(CTextMeshSetValue)checkSelf(l);
			UnityEngine.Vector2 v;
			// shadowOffset is a Vector2 struct, so the setter replaces both components at once; to
			// change one, read it, edit it and write it back.
			checkType(l,2,out v);
			self.shadowOffset=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CTextMeshSetValue");
		addMember(l,GetText);
		addMember(l,SetText);
		addMember(l,GetFont);
		addMember(l,SetColorHex);
		addMember(l,SetColor);
		addMember(l,SaveFont);
		addMember(l,ClearReference);
		// true marks each of these four as instance properties, read and written through an
		// object.
		addMember(l,"text",get_text,set_text,true);
		addMember(l,"tms",get_tms,set_tms,true);
		addMember(l,"resetShadow",get_resetShadow,set_resetShadow,true);
		addMember(l,"shadowOffset",get_shadowOffset,set_shadowOffset,true);
		// No constructor is given, so scripts get CTextMeshSetValue objects from elsewhere;
		// MonoBehaviour is named as the parent type.
		createTypeMetatable(l,null, typeof(CTextMeshSetValue),typeof(UnityEngine.MonoBehaviour));
	}
}
