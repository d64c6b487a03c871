/*
 * Registers `J8SDKInterfaceIOS` with Lua using only a constructor, linking its metatable to
 * `J8SDKInterface` so inherited members resolve there.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_J8SDKInterfaceIOS : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			J8SDKInterfaceIOS o=new J8SDKInterfaceIOS();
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
		getTypeTable(l,"J8SDKInterfaceIOS");
		// Supplying `J8SDKInterface` as the base type sends lookups that miss this table on to the
		// base type's members.
		createTypeMetatable(l,constructor, typeof(J8SDKInterfaceIOS),typeof(J8SDKInterface));
	}
}
