/*
 * Binds CLoginManager to Lua with a constructor, a static getInstance, Destroy and two alert
 * calls. The alert wrappers read two strings and then one or two Lua functions. Each function is
 * converted into a UIEventListener.VoidDelegate, so Lua functions can be passed where
 * CLoginManager expects callbacks. Every wrapper returns only the success flag apart from
 * getInstance.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CLoginManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CLoginManager o=new CLoginManager();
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
	static public int getInstance_s(IntPtr l) {
		try {
			var ret=CLoginManager.getInstance();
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
	static public int Destroy(IntPtr l) {
		try {
			CLoginManager self=(CLoginManager)checkSelf(l);
			// Only self is read; whatever Destroy tears down happens inside CLoginManager.
			self.Destroy();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ShowAlertUI(IntPtr l) {
		try {
			CLoginManager self=(CLoginManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			UIEventListener.VoidDelegate a3;
			// Slots 4 and 5 each become a separate delegate, in the order ShowAlertUI declares its
			// parameters. Swapping the Lua functions swaps which callback is which.
			checkDelegate(l,4,out a3);
			UIEventListener.VoidDelegate a4;
			checkDelegate(l,5,out a4);
			self.ShowAlertUI(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ShowAlertUIError(IntPtr l) {
		try {
			CLoginManager self=(CLoginManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			UIEventListener.VoidDelegate a3;
			checkDelegate(l,4,out a3);
			// Unlike ShowAlertUI, only one delegate is read, from slot 4; anything passed at slot
			// 5 is ignored.
			self.ShowAlertUIError(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CLoginManager");
		addMember(l,getInstance_s);
		addMember(l,Destroy);
		addMember(l,ShowAlertUI);
		addMember(l,ShowAlertUIError);
		createTypeMetatable(l,constructor, typeof(CLoginManager));
	}
}
