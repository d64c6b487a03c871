/*
 * Lets Lua scripts use the battle manager through SLua. Each static callback reads its arguments
 * off the Lua stack, calls the matching CBattleManager member and pushes the results back. reg
 * then collects these callbacks into the CBattleManager type table. Every callback pushes true
 * before any return value, so a Lua caller sees a success flag followed by the results. An
 * exception is turned into a Lua error instead.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CBattleManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			var ret=CBattleManager.getInstance();
			pushValue(l,true);
			pushValue(l,ret);
			// The count covers both the true flag and the instance, so Lua receives two values.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetDamageList(IntPtr l) {
		try {
			CBattleManager self=(CBattleManager)checkSelf(l);
			System.Object a1;
			// Stack slot 1 holds the instance checked by checkSelf, so arguments start at slot 2.
			// a2 comes from slot 3.
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.SetDamageList(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int onFollowBlood(IntPtr l) {
		try {
			CBattleManager self=(CBattleManager)checkSelf(l);
			CAvatar a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			System.UInt32 a5;
			checkType(l,6,out a5);
			// The five arguments come from slots 2 through 6 in this order, matching the parameter
			// order of onFollowBlood.
			self.onFollowBlood(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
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
			// g_instance is static, so no self is checked and the field is read directly.
			pushValue(l,CBattleManager.g_instance);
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
			CBattleManager v;
			// The new value is taken from slot 2, as the instance setters do. Slot 1 is not read
			// here.
			checkType(l,2,out v);
			CBattleManager.g_instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CBattleManager");
		addMember(l,getInstance_s);
		addMember(l,SetDamageList);
		addMember(l,onFollowBlood);
		// The false flag registers g_instance as a static property on the type table rather than
		// on instances.
		addMember(l,"g_instance",get_g_instance,set_g_instance,false);
		// A null constructor gives Lua no way to create CBattleManager, so instances come through
		// getInstance or g_instance. MonoBehaviour is passed as the parent type so that inherited
		// members resolve.
		createTypeMetatable(l,null, typeof(CBattleManager),typeof(UnityEngine.MonoBehaviour));
	}
}
