/*
 * Registers CAnimTimer for Lua with only a constructor. A call to the type returns true and a new
 * CAnimTimer, and no other members are bound.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CAnimTimer : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CAnimTimer o=new CAnimTimer();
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
		getTypeTable(l,"CAnimTimer");
		createTypeMetatable(l,constructor, typeof(CAnimTimer));
	}
}
