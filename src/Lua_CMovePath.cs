/*
 * Registers CMovePath with Lua through SLua, exposing only a parameterless constructor and no
 * members, so Lua can create instances but cannot reach any of their fields or methods.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CMovePath : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CMovePath o=new CMovePath();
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
		getTypeTable(l,"CMovePath");
		createTypeMetatable(l,constructor, typeof(CMovePath));
	}
}
