/*
 * Exposes CNetMonitor to Lua through SLua: static accessors getInstance and GetIPv6, a static
 * g_instance field, and instance methods for sending messages, managing socket connections by
 * address and port, heartbeat control and HTML fetching. Each instance wrapper takes self from
 * slot 1 and the arguments from slots 2 onward; static wrappers start at slot 1. Every call
 * forwards its arguments unchanged, pushes a success flag and, where the C# method returns
 * something, pushes that result as well. The metatable is linked to CNet.CNetMonitor, so Lua also
 * sees the members of that base class.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CNetMonitor : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			var ret=CNetMonitor.getInstance();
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
	static public int GetIPv6_s(IntPtr l) {
		try {
			System.String a1;
			// This is a static function, so there is no self and the two strings start at slot 1
			// rather than slot 2.
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			var ret=CNetMonitor.GetIPv6(a1,a2);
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
	static public int SendMessage(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			// lua_gettop gives the number of values on the stack, including self; it decides
			// whether the optional third argument was passed.
			int argc=LuaDLL.lua_gettop(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			CNet.CByteBuffer a2;
			// The buffer must be a CNet.CByteBuffer that is already bound to Lua; a plain Lua
			// string or table fails the conversion.
			checkType(l,3,out a2);
			// a3 keeps the empty default unless the stack holds at least four values, for example
			// self, id, buffer and the string.
			System.String a3="";
			if(argc>=4) checkType(l,4,out a3);
			System.Int32 a4;
			checkType(l,5,out a4);
			self.SendMessage(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int AddSocketConnect(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// The address string and the Int32 port from slots 2 and 3 are forwarded, and the
			// result goes back to Lua after the flag.
			var ret=self.AddSocketConnect(a1,a2);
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
	static public int GetSocketByAddr(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			var ret=self.GetSocketByAddr(a1,a2);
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
	static public int CloseSocketByAddr(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			var ret=self.CloseSocketByAddr(a1,a2);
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
	static public int ClearSocketConnect(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			self.ClearSocketConnect();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Release(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			self.Release();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int EnableHeartBeatsTimer(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.EnableHeartBeatsTimer(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetHtml(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			self.GetHtml(a1,a2,a3);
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
			pushValue(l,CNetMonitor.g_instance);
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
			// Although this setter is static and reads no self, the new value is still taken from
			// slot 2, the same slot that instance setters use.
			CNetMonitor v;
			checkType(l,2,out v);
			CNetMonitor.g_instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CNetMonitor");
		addMember(l,getInstance_s);
		addMember(l,GetIPv6_s);
		addMember(l,SendMessage);
		addMember(l,AddSocketConnect);
		addMember(l,GetSocketByAddr);
		addMember(l,CloseSocketByAddr);
		addMember(l,ClearSocketConnect);
		addMember(l,Release);
		addMember(l,EnableHeartBeatsTimer);
		addMember(l,GetHtml);
		// g_instance is registered as a static field (false) with both a getter and a setter, so
		// Lua can replace the shared instance.
		addMember(l,"g_instance",get_g_instance,set_g_instance,false);
		// The base type is the namespaced CNet.CNetMonitor, which has the same short name as this
		// class.
		createTypeMetatable(l,null, typeof(CNetMonitor),typeof(CNet.CNetMonitor));
	}
}
