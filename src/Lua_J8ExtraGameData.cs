/*
 * Binds `J8ExtraGameData` to Lua through SLua. Lua can create an instance either with a bare
 * constructor or through the static seven-argument `New`. Seven instance properties are each
 * exposed with a getter and a setter. Each callback pushes `true` before its result and sends
 * exceptions to `error`.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_J8ExtraGameData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			J8ExtraGameData o=new J8ExtraGameData();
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
	static public int New_s(IntPtr l) {
		try {
			System.String a1;
			// Arguments are taken strictly by position: four strings, two `Int32` values, then one
			// string. A Lua caller must supply them in that order, because a type mismatch at any
			// slot throws before `New` is called.
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.Int32 a5;
			checkType(l,5,out a5);
			System.Int32 a6;
			checkType(l,6,out a6);
			System.String a7;
			checkType(l,7,out a7);
			// The object returned by `J8ExtraGameData.New` is pushed as-is after the status flag.
			var ret=J8ExtraGameData.New(a1,a2,a3,a4,a5,a6,a7);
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
	static public int get_serverId(IntPtr l) {
		try {
			// Instance accessors take the object from index 1 through `checkSelf`. The cast throws
			// if Lua passes an object of another type, and that exception is caught below.
			J8ExtraGameData self=(J8ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.serverId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_serverId(IntPtr l) {
		try {
			J8ExtraGameData self=(J8ExtraGameData)checkSelf(l);
			System.String v;
			// The new value sits at index 2, after self. The method returns 1 because only the
			// status flag is pushed back.
			checkType(l,2,out v);
			self.serverId=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_serverName(IntPtr l) {
		try {
			J8ExtraGameData self=(J8ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.serverName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_serverName(IntPtr l) {
		try {
			J8ExtraGameData self=(J8ExtraGameData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.serverName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_roleId(IntPtr l) {
		try {
			J8ExtraGameData self=(J8ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_roleId(IntPtr l) {
		try {
			J8ExtraGameData self=(J8ExtraGameData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.roleId=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_roleName(IntPtr l) {
		try {
			J8ExtraGameData self=(J8ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_roleName(IntPtr l) {
		try {
			J8ExtraGameData self=(J8ExtraGameData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.roleName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_level(IntPtr l) {
		try {
			J8ExtraGameData self=(J8ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.level);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_level(IntPtr l) {
		try {
			J8ExtraGameData self=(J8ExtraGameData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// `level` and `balance` are `Int32`, so Lua numbers are converted by `checkType`,
			// which throws when a value does not fit.
			self.level=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_balance(IntPtr l) {
		try {
			J8ExtraGameData self=(J8ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.balance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_balance(IntPtr l) {
		try {
			J8ExtraGameData self=(J8ExtraGameData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.balance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_partyName(IntPtr l) {
		try {
			J8ExtraGameData self=(J8ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.partyName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_partyName(IntPtr l) {
		try {
			J8ExtraGameData self=(J8ExtraGameData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.partyName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"J8ExtraGameData");
		addMember(l,New_s);
		// The final `true` registers each property as an instance member, so it is reached through
		// an object rather than the type table.
		addMember(l,"serverId",get_serverId,set_serverId,true);
		addMember(l,"serverName",get_serverName,set_serverName,true);
		addMember(l,"roleId",get_roleId,set_roleId,true);
		addMember(l,"roleName",get_roleName,set_roleName,true);
		addMember(l,"level",get_level,set_level,true);
		addMember(l,"balance",get_balance,set_balance,true);
		addMember(l,"partyName",get_partyName,set_partyName,true);
		// A non-null `constructor` makes `J8ExtraGameData()` callable from Lua alongside `New`.
		createTypeMetatable(l,constructor, typeof(J8ExtraGameData));
	}
}
