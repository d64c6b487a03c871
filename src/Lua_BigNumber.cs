/*
 * Registers BigNumber for Lua with only a constructor. Lua can create instances, returned after a
 * true flag, but no BigNumber members are bound here.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_BigNumber : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			BigNumber o=new BigNumber();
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
		getTypeTable(l,"BigNumber");
		createTypeMetatable(l,constructor, typeof(BigNumber));
	}
}
