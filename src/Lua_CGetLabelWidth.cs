/*
 * Lets Lua create CGetLabelWidth objects and call the static GetWidth, which reads any Component
 * from slot 1 and returns its result after the success flag.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CGetLabelWidth : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CGetLabelWidth o=new CGetLabelWidth();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetWidth_s(IntPtr l) {
		try {
			UnityEngine.Component a1;
			checkType(l,1,out a1);
			var ret=CGetLabelWidth.GetWidth(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CGetLabelWidth");
		addMember(l,GetWidth_s);
		// A constructor is passed and no base type, unlike the MonoBehaviour-based bindings, so
		// Lua can build this type directly.
		createTypeMetatable(l,constructor, typeof(CGetLabelWidth));
	}
}
