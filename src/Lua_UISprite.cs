/*
 * Binds four read-write UISprite instance members for Lua, under UIBasicSprite and with no
 * constructor: spriteColor, colorChange, m_isMakePixelPerfectByLoad and isResize. Each getter
 * pushes true and the value, then returns 2. Each setter converts index 2 to the member's type,
 * assigns it and returns 1.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UISprite : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_spriteColor(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.spriteColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_spriteColor(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			UnityEngine.Color v;
			// spriteColor is converted to a UnityEngine.Color from the Lua value at index 2.
			checkType(l,2,out v);
			self.spriteColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_colorChange(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.colorChange);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_colorChange(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			System.Boolean v;
			// The three flags are read as Boolean. checkType throws on a value it cannot convert,
			// and error turns that into a Lua error.
			checkType(l,2,out v);
			self.colorChange=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_isMakePixelPerfectByLoad(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_isMakePixelPerfectByLoad);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_isMakePixelPerfectByLoad(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.m_isMakePixelPerfectByLoad=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isResize(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isResize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isResize(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isResize=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISprite");
		addMember(l,"spriteColor",get_spriteColor,set_spriteColor,true);
		addMember(l,"colorChange",get_colorChange,set_colorChange,true);
		// Lua code must use the member's exact C# name, including the m_ prefix.
		addMember(l,"m_isMakePixelPerfectByLoad",get_m_isMakePixelPerfectByLoad,set_m_isMakePixelPerfectByLoad,true);
		addMember(l,"isResize",get_isResize,set_isResize,true);
		createTypeMetatable(l,null, typeof(UISprite),typeof(UIBasicSprite));
	}
}
