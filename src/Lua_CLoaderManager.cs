/*
 * Binds CLoaderManager to Lua. It exposes a constructor, a static GetInstance, resource-loading
 * calls, pool-cleaning calls, and a static m_instance field that Lua may read or replace.
 * LoadTxtBytes and LoadAsyn accept optional trailing arguments: they count the stack with
 * lua_gettop and keep a default when the argument is absent. LoadAsyn also converts a Lua function
 * into an EVENT_ELEMENT_LOAD delegate, so CLoaderManager receives a delegate that runs Lua code
 * when invoked.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CLoaderManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CLoaderManager o=new CLoaderManager();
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
	static public int GetInstance_s(IntPtr l) {
		try {
			var ret=CLoaderManager.GetInstance();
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
	static public int LoadByResources(IntPtr l) {
		try {
			CLoaderManager self=(CLoaderManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The string at slot 2 is the only argument; the loaded result is returned as the
			// second value.
			var ret=self.LoadByResources(a1);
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
	static public int LoadTextureByResources(IntPtr l) {
		try {
			CLoaderManager self=(CLoaderManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.LoadTextureByResources(a1);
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
	static public int LoadTxtBytes(IntPtr l) {
		try {
			CLoaderManager self=(CLoaderManager)checkSelf(l);
			// argc counts self too, so argc>=3 means the caller passed a second string.
			// mgr:LoadTxtBytes("cfg") gives argc 2 and keeps ".lua"; mgr:LoadTxtBytes("cfg",
			// ".txt") gives argc 3 and uses ".txt".
			int argc=LuaDLL.lua_gettop(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2=".lua";
			if(argc>=3) checkType(l,3,out a2);
			var ret=self.LoadTxtBytes(a1,a2);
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
	static public int LoadAsyn(IntPtr l) {
		try {
			CLoaderManager self=(CLoaderManager)checkSelf(l);
			// Slots 2 to 6 are required and slot 7 is optional. Passing five arguments after self
			// gives argc 6, so a6 stays true.
			int argc=LuaDLL.lua_gettop(l);
			System.String a1;
			checkType(l,2,out a1);
			EVENT_ELEMENT_LOAD a2;
			// A Lua function at slot 3 is converted into the delegate. The operation code
			// checkDelegate returns is not used here, since this is a plain argument and not an
			// event field.
			checkDelegate(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			System.Boolean a4;
			checkType(l,5,out a4);
			System.Object a5;
			// Slot 6 is read as a plain System.Object, so any Lua value that converts is accepted
			// and passed on as received.
			checkType(l,6,out a5);
			System.Boolean a6=true;
			if(argc>=7) checkType(l,7,out a6);
			self.LoadAsyn(a1,a2,a3,a4,a5,a6);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GCAll(IntPtr l) {
		try {
			CLoaderManager self=(CLoaderManager)checkSelf(l);
			// GCAll and the four Clean calls take nothing beyond self, except CleanDontDestroyObj,
			// and return only the flag. What each one clears is decided inside CLoaderManager.
			self.GCAll();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CleanTempObjectPool(IntPtr l) {
		try {
			CLoaderManager self=(CLoaderManager)checkSelf(l);
			self.CleanTempObjectPool();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CleanGoPool(IntPtr l) {
		try {
			CLoaderManager self=(CLoaderManager)checkSelf(l);
			self.CleanGoPool();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CleanQueue(IntPtr l) {
		try {
			CLoaderManager self=(CLoaderManager)checkSelf(l);
			self.CleanQueue();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CleanDontDestroyObj(IntPtr l) {
		try {
			CLoaderManager self=(CLoaderManager)checkSelf(l);
			System.String a1;
			// The string at slot 2 is forwarded as the only argument to CleanDontDestroyObj.
			checkType(l,2,out a1);
			self.CleanDontDestroyObj(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CLoaderManager.m_instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_instance(IntPtr l) {
		try {
			CLoaderManager v;
			checkType(l,2,out v);
			// This replaces the static field for every caller, C# code that reads
			// CLoaderManager.m_instance directly included.
			CLoaderManager.m_instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CLoaderManager");
		addMember(l,GetInstance_s);
		addMember(l,LoadByResources);
		addMember(l,LoadTextureByResources);
		addMember(l,LoadTxtBytes);
		addMember(l,LoadAsyn);
		addMember(l,GCAll);
		addMember(l,CleanTempObjectPool);
		addMember(l,CleanGoPool);
		addMember(l,CleanQueue);
		addMember(l,CleanDontDestroyObj);
		// false registers m_instance as static, reached on the CLoaderManager type table rather
		// than on an object.
		addMember(l,"m_instance",get_m_instance,set_m_instance,false);
		createTypeMetatable(l,constructor, typeof(CLoaderManager));
	}
}
