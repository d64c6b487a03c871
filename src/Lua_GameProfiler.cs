/*
 * Binds GameProfiler, a MonoBehaviour, to Lua through SLua. Instance wrappers take the profiler
 * from slot 1 and cover DrawFPS, DrawLog and CheckPing, plus readable and writable fields for FPS
 * limits and their times, event names, font sizes, pingTime and several flags. GetBattery,
 * GetWifi, GetPlayerCount, the Instance property and the read-only UNIT_MEM need no object and are
 * reached through the type. As with FXController, no constructor is registered; every wrapper
 * pushes true first on success and sends exceptions to error.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_GameProfiler : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback lets native Lua call the wrapper as a LuaCSFunction; Preserve keeps it
	/// through code stripping.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int DrawFPS(IntPtr l) {
		try {
			// Lua calls this as profiler:DrawFPS(); the wrapper passes no arguments and returns
			// only the success flag.
			GameProfiler self=(GameProfiler)checkSelf(l);
			self.DrawFPS();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int DrawLog(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			self.DrawLog();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetBattery_s(IntPtr l) {
		try {
			var ret=GameProfiler.GetBattery();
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
	static public int GetWifi_s(IntPtr l) {
		try {
			// This follows the same static pattern as GetBattery_s: the result reaches Lua as the
			// single value after the success flag.
			var ret=GameProfiler.GetWifi();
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
	static public int GetPlayerCount_s(IntPtr l) {
		try {
			// Like the other static wrappers, this ignores every Lua argument.
			var ret=GameProfiler.GetPlayerCount();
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
	static public int CheckPing(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.String a1;
			// The string is read from slot 2 first, so a non-string argument throws and CheckPing
			// is never called.
			checkType(l,2,out a1);
			self.CheckPing(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_LOG_FILE_PATH(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.LOG_FILE_PATH);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_LOG_FILE_PATH(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// Setters assign from slot 2 and return only the flag; if checkType throws, the
			// assignment is skipped and the old path stays.
			self.LOG_FILE_PATH=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_FPS_LIMIT_FIRST(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.FPS_LIMIT_FIRST);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_FPS_LIMIT_FIRST(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.Int32 v;
			// The FPS limit fields and their _TIME partners are plain Int32 values with no range
			// check in the wrapper, so Lua may store zero or negative numbers.
			checkType(l,2,out v);
			self.FPS_LIMIT_FIRST=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_FPS_LIMIT_FIRST_TIME(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.FPS_LIMIT_FIRST_TIME);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_FPS_LIMIT_FIRST_TIME(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.FPS_LIMIT_FIRST_TIME=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_FPS_LIMIT_SECOND(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.FPS_LIMIT_SECOND);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_FPS_LIMIT_SECOND(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.FPS_LIMIT_SECOND=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_FPS_LIMIT_SECOND_TIME(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.FPS_LIMIT_SECOND_TIME);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_FPS_LIMIT_SECOND_TIME(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.FPS_LIMIT_SECOND_TIME=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_eventFirst(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.eventFirst);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_eventFirst(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// eventFirst and eventSecond take strings from slot 2 in the same way.
			self.eventFirst=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_eventSecond(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.eventSecond);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_eventSecond(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.eventSecond=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_fontSizeFps(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fontSizeFps);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_fontSizeFps(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// The font sizes are Int32 values and are passed through unchanged.
			self.fontSizeFps=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_fontSizeLog(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fontSizeLog);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_fontSizeLog(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.fontSizeLog=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_pingTime(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pingTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_pingTime(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// pingTime can be written from Lua as well as read; this wrapper does not tie it to
			// CheckPing.
			self.pingTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The four bool fields from here on share one pattern: the getter returns the flag and the
	/// value, and the setter reads a boolean from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isStartListener(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isStartListener);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isStartListener(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isStartListener=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isEnergyCons(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isEnergyCons);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isEnergyCons(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isEnergyCons=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isOpenRecord(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isOpenRecord);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isOpenRecord(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isOpenRecord=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isOpenGUI(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isOpenGUI);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isOpenGUI(IntPtr l) {
		try {
			GameProfiler self=(GameProfiler)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isOpenGUI=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Instance(IntPtr l) {
		try {
			// Instance is static, so there is no checkSelf. reg registers it with false, so Lua
			// reads it as GameProfiler.Instance on the type.
			pushValue(l,true);
			pushValue(l,GameProfiler.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_Instance(IntPtr l) {
		try {
			GameProfiler v;
			checkType(l,2,out v);
			// This assigns the static GameProfiler.Instance from slot 2 and affects no particular
			// object.
			GameProfiler.Instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_UNIT_MEM(IntPtr l) {
		try {
			pushValue(l,true);
			// UNIT_MEM is static and read-only: reg passes false and a null setter, so Lua can
			// read GameProfiler.UNIT_MEM but has no setter to call.
			pushValue(l,GameProfiler.UNIT_MEM);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// Members are added to the table that getTypeTable opens for GameProfiler. Properties that
		// pass true live on instances, while Instance and UNIT_MEM pass false and live on the
		// type.
		getTypeTable(l,"GameProfiler");
		addMember(l,DrawFPS);
		addMember(l,DrawLog);
		addMember(l,GetBattery_s);
		addMember(l,GetWifi_s);
		addMember(l,GetPlayerCount_s);
		addMember(l,CheckPing);
		addMember(l,"LOG_FILE_PATH",get_LOG_FILE_PATH,set_LOG_FILE_PATH,true);
		addMember(l,"FPS_LIMIT_FIRST",get_FPS_LIMIT_FIRST,set_FPS_LIMIT_FIRST,true);
		addMember(l,"FPS_LIMIT_FIRST_TIME",get_FPS_LIMIT_FIRST_TIME,set_FPS_LIMIT_FIRST_TIME,true);
		addMember(l,"FPS_LIMIT_SECOND",get_FPS_LIMIT_SECOND,set_FPS_LIMIT_SECOND,true);
		addMember(l,"FPS_LIMIT_SECOND_TIME",get_FPS_LIMIT_SECOND_TIME,set_FPS_LIMIT_SECOND_TIME,true);
		addMember(l,"eventFirst",get_eventFirst,set_eventFirst,true);
		addMember(l,"eventSecond",get_eventSecond,set_eventSecond,true);
		addMember(l,"fontSizeFps",get_fontSizeFps,set_fontSizeFps,true);
		addMember(l,"fontSizeLog",get_fontSizeLog,set_fontSizeLog,true);
		addMember(l,"pingTime",get_pingTime,set_pingTime,true);
		addMember(l,"isStartListener",get_isStartListener,set_isStartListener,true);
		addMember(l,"isEnergyCons",get_isEnergyCons,set_isEnergyCons,true);
		addMember(l,"isOpenRecord",get_isOpenRecord,set_isOpenRecord,true);
		addMember(l,"isOpenGUI",get_isOpenGUI,set_isOpenGUI,true);
		addMember(l,"Instance",get_Instance,set_Instance,false);
		addMember(l,"UNIT_MEM",get_UNIT_MEM,null,false);
		// The null constructor means Lua cannot create a profiler by calling the type;
		// MonoBehaviour is passed as the parent type.
		createTypeMetatable(l,null, typeof(GameProfiler),typeof(UnityEngine.MonoBehaviour));
	}
}
