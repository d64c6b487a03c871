/*
 * Registers Bezier for Lua with only a constructor. A call to the type returns true and a new
 * Bezier, and no members are bound.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_Bezier : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			Bezier o=new Bezier();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Bezier");
		createTypeMetatable(l,constructor, typeof(Bezier));
	}
}
