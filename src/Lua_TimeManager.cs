/*
 * Exposes TimeManager's static scheduling calls to Lua. Each wrapper reads its arguments from
 * index 1 upward, because these calls take no self. It then calls the matching TimeManager method
 * and pushes true and the return value. Callbacks arrive through checkDelegate as
 * ScheduleCallback, so a Lua function can be handed to the C# scheduler. reg registers ten
 * wrappers and names SingletonMono<TimeManager> as the base type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_TimeManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetServerTime_s(IntPtr l) {
		try {
			var ret=TimeManager.GetServerTime();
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
	static public int ScheduleFrame_s(IntPtr l) {
		try {
			System.Int32 a1;
			// Argument order follows ScheduleFrame: three integers, then the callback at index 4
			// and an object at index 5 that is passed along with it.
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			ScheduleCallback a4;
			checkDelegate(l,4,out a4);
			System.Object a5;
			checkType(l,5,out a5);
			var ret=TimeManager.ScheduleFrame(a1,a2,a3,a4,a5);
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
	static public int ScheduleTime_s(IntPtr l) {
		try {
			System.Single a1;
			// This follows the same layout as ScheduleFrame_s, except that the first two arguments
			// are floats and a Boolean at index 6 follows the object.
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			ScheduleCallback a4;
			checkDelegate(l,4,out a4);
			System.Object a5;
			checkType(l,5,out a5);
			System.Boolean a6;
			checkType(l,6,out a6);
			var ret=TimeManager.ScheduleTime(a1,a2,a3,a4,a5,a6);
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
	static public int RemoveSchedule_s(IntPtr l) {
		try {
			System.Int32 a1;
			// Takes a single integer from index 1 and pushes whatever RemoveSchedule returns.
			checkType(l,1,out a1);
			var ret=TimeManager.RemoveSchedule(a1);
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
	static public int RunAfterTime_s(IntPtr l) {
		try {
			System.Single a1;
			// The float comes first, then the callback at index 2 and the object at index 3. This
			// is the pattern shared by all four Run wrappers that follow.
			checkType(l,1,out a1);
			ScheduleCallback a2;
			checkDelegate(l,2,out a2);
			System.Object a3;
			checkType(l,3,out a3);
			var ret=TimeManager.RunAfterTime(a1,a2,a3);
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
	static public int RunAfterFrame_s(IntPtr l) {
		try {
			System.Int32 a1;
			// Same shape as RunAfterTime_s, but the first argument is an integer.
			checkType(l,1,out a1);
			ScheduleCallback a2;
			checkDelegate(l,2,out a2);
			System.Object a3;
			checkType(l,3,out a3);
			var ret=TimeManager.RunAfterFrame(a1,a2,a3);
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
	static public int RunTimeEvery_s(IntPtr l) {
		try {
			System.Single a1;
			checkType(l,1,out a1);
			ScheduleCallback a2;
			checkDelegate(l,2,out a2);
			System.Object a3;
			checkType(l,3,out a3);
			var ret=TimeManager.RunTimeEvery(a1,a2,a3);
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
	static public int RunFrameEvery_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			ScheduleCallback a2;
			checkDelegate(l,2,out a2);
			System.Object a3;
			checkType(l,3,out a3);
			var ret=TimeManager.RunFrameEvery(a1,a2,a3);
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
	static public int RunAtServerTime_s(IntPtr l) {
		try {
			System.Int32 a1;
			// The first argument is read as an integer. That integer is handed to RunAtServerTime
			// together with the callback and object.
			checkType(l,1,out a1);
			ScheduleCallback a2;
			checkDelegate(l,2,out a2);
			System.Object a3;
			checkType(l,3,out a3);
			var ret=TimeManager.RunAtServerTime(a1,a2,a3);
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
	static public int RunAtNewDay_s(IntPtr l) {
		try {
			ScheduleCallback a1;
			// RunAtNewDay takes no timing value, so the callback sits at index 1 and the object at
			// index 2.
			checkDelegate(l,1,out a1);
			System.Object a2;
			checkType(l,2,out a2);
			var ret=TimeManager.RunAtNewDay(a1,a2);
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
		getTypeTable(l,"TimeManager");
		// Each wrapper is registered by delegate alone, so its registered name is taken from the
		// method itself.
		addMember(l,GetServerTime_s);
		addMember(l,ScheduleFrame_s);
		addMember(l,ScheduleTime_s);
		addMember(l,RemoveSchedule_s);
		addMember(l,RunAfterTime_s);
		addMember(l,RunAfterFrame_s);
		addMember(l,RunTimeEvery_s);
		addMember(l,RunFrameEvery_s);
		addMember(l,RunAtServerTime_s);
		addMember(l,RunAtNewDay_s);
		// A null constructor means Lua code cannot create a TimeManager through this type table.
		createTypeMetatable(l,null, typeof(TimeManager),typeof(SingletonMono<TimeManager>));
	}
}
