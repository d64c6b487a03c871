/*
 * Bridges CSendPoint to Lua through SLua: reg opens the CSendPoint type table, adds SendPointData
 * as a static function and builds a metatable with a no-argument constructor, so Lua can also
 * create instances.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CSendPoint : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CSendPoint o=new CSendPoint();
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
	static public int SendPointData_s(IntPtr l) {
		try {
			System.Int32 a1;
			// The Int32 is read from argument 1 because a static call carries no self.
			checkType(l,1,out a1);
			CSendPoint.SendPointData(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CSendPoint");
		addMember(l,SendPointData_s);
		createTypeMetatable(l,constructor, typeof(CSendPoint));
	}
}
