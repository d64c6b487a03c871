/*
 * Binds UtilTime's two clock helpers for Lua; both return Unix seconds as an int.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UtilTime : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetTimeStamp_s(IntPtr l) {
		try {
			var ret=UtilTime.GetTimeStamp();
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
	static public int GetNextTimeStamp_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// Hour, minute and second are added to today's local midnight, so 25 hours or 90
			// minutes roll into later times. A result that is not after now moves one day on.
			var ret=UtilTime.GetNextTimeStamp(a1,a2,a3);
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
		getTypeTable(l,"UtilTime");
		addMember(l,GetTimeStamp_s);
		addMember(l,GetNextTimeStamp_s);
		createTypeMetatable(l,null, typeof(UtilTime));
	}
}
