/*
 * Exposes COnClick to Lua through SLua as a static getInstance accessor, the instance methods
 * SetClickAvatar and HasNextTarget, a read-only clickAvatarUid field and a read-write eventID
 * string. Wrappers take self from slot 1, forward their arguments and push a success flag,
 * followed by the result where there is one.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_COnClick : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			var ret=COnClick.getInstance();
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
	static public int SetClickAvatar(IntPtr l) {
		try {
			COnClick self=(COnClick)checkSelf(l);
			System.UInt32 a1;
			// The avatar id is read as UInt32, so it must be a non-negative Lua number that fits
			// in 32 bits for checkType to accept it.
			checkType(l,2,out a1);
			self.SetClickAvatar(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int HasNextTarget(IntPtr l) {
		try {
			COnClick self=(COnClick)checkSelf(l);
			// The result of HasNextTarget is pushed after the success flag, so Lua receives it as
			// the second value.
			var ret=self.HasNextTarget();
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
	static public int get_clickAvatarUid(IntPtr l) {
		try {
			COnClick self=(COnClick)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.clickAvatarUid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_eventID(IntPtr l) {
		try {
			COnClick self=(COnClick)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.eventID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_eventID(IntPtr l) {
		try {
			COnClick self=(COnClick)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.eventID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"COnClick");
		addMember(l,getInstance_s);
		addMember(l,SetClickAvatar);
		addMember(l,HasNextTarget);
		// A null setter leaves clickAvatarUid readable but not assignable from Lua; it changes
		// only through C#, for example through SetClickAvatar.
		addMember(l,"clickAvatarUid",get_clickAvatarUid,null,true);
		addMember(l,"eventID",get_eventID,set_eventID,true);
		createTypeMetatable(l,null, typeof(COnClick),typeof(UnityEngine.MonoBehaviour));
	}
}
