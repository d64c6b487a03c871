/*
 * Exposes CSceneManager to Lua through SLua: static helpers for floor height and navigation ways,
 * a static g_instance field, and instance methods for grid setup, scene loading, resource
 * preloading and GC interval. Loading methods take a Lua callback as an SLua.LuaFunction, and the
 * preload methods take a Lua table of resources; both are handed to the C# method as SLua wrapper
 * objects. Each wrapper pushes a success flag first and returns the C# result, if any, as the
 * second value. IsLoading is readable but not writable from Lua.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CSceneManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			var ret=CSceneManager.getInstance();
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
	static public int getFloorY_s(IntPtr l) {
		try {
			System.Single a1;
			// A static function, so the two floats are read from slots 1 and 2 with no self before
			// them.
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			var ret=CSceneManager.getFloorY(a1,a2);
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
	static public int InitGrid(IntPtr l) {
		try {
			CSceneManager self=(CSceneManager)checkSelf(l);
			self.InitGrid();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getNavWays_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			// The position is converted to a Vector3 from slot 1 and the Int32 from slot 2; the
			// result of getNavWays is pushed back as whatever Lua value SLua maps it to.
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=CSceneManager.getNavWays(a1,a2);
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
	static public int loadSceneAsync(IntPtr l) {
		try {
			CSceneManager self=(CSceneManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			SLua.LuaFunction a2;
			// The Lua function in slot 3 is wrapped as a LuaFunction and passed to loadSceneAsync
			// together with the scene name from slot 2.
			checkType(l,3,out a2);
			self.loadSceneAsync(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int LoadCreateRoleSce(IntPtr l) {
		try {
			CSceneManager self=(CSceneManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			SLua.LuaFunction a2;
			checkType(l,3,out a2);
			self.LoadCreateRoleSce(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int preLoadRes(IntPtr l) {
		try {
			CSceneManager self=(CSceneManager)checkSelf(l);
			SLua.LuaTable a1;
			// The list of resources arrives as a LuaTable, and a LuaFunction callback is read from
			// slot 3.
			checkType(l,2,out a1);
			SLua.LuaFunction a2;
			checkType(l,3,out a2);
			self.preLoadRes(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int preLoadEfxRes(IntPtr l) {
		try {
			CSceneManager self=(CSceneManager)checkSelf(l);
			SLua.LuaTable a1;
			// preLoadEfxRes takes only the table and no callback.
			checkType(l,2,out a1);
			self.preLoadEfxRes(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int PreLoadUIRes(IntPtr l) {
		try {
			CSceneManager self=(CSceneManager)checkSelf(l);
			SLua.LuaTable a1;
			checkType(l,2,out a1);
			SLua.LuaFunction a2;
			checkType(l,3,out a2);
			self.PreLoadUIRes(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetGCInterval(IntPtr l) {
		try {
			CSceneManager self=(CSceneManager)checkSelf(l);
			System.Int32 a1;
			// The interval is read as Int32 and forwarded; no range check is done here.
			checkType(l,2,out a1);
			self.SetGCInterval(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_IsLoading(IntPtr l) {
		try {
			CSceneManager self=(CSceneManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsLoading);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_g_instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CSceneManager.g_instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_g_instance(IntPtr l) {
		try {
			CSceneManager v;
			checkType(l,2,out v);
			CSceneManager.g_instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CSceneManager");
		addMember(l,getInstance_s);
		addMember(l,getFloorY_s);
		addMember(l,InitGrid);
		addMember(l,getNavWays_s);
		addMember(l,loadSceneAsync);
		addMember(l,LoadCreateRoleSce);
		addMember(l,preLoadRes);
		addMember(l,preLoadEfxRes);
		addMember(l,PreLoadUIRes);
		addMember(l,SetGCInterval);
		// IsLoading is registered with a null setter, so Lua can test the loading state but cannot
		// assign it.
		addMember(l,"IsLoading",get_IsLoading,null,true);
		// g_instance is static (false) and writable, matching the CNetMonitor binding.
		addMember(l,"g_instance",get_g_instance,set_g_instance,false);
		createTypeMetatable(l,null, typeof(CSceneManager),typeof(UnityEngine.MonoBehaviour));
	}
}
