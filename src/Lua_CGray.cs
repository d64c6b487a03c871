/*
 * Binds CGray for Lua with a constructor, a static getInstance, three instance methods that act on
 * a GameObject, and a static g_instance field that Lua can read or replace. Instance methods take
 * self from slot 1 and their arguments from slot 2 on. The static field accessors never call
 * checkSelf.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CGray : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CGray o=new CGray();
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
			// Takes no arguments, so nothing on the stack is checked before the call.
			var ret=CGray.getInstance();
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
	static public int SetGray(IntPtr l) {
		try {
			CGray self=(CGray)checkSelf(l);
			UnityEngine.GameObject a1;
			// The GameObject comes from slot 2 and the string from slot 3; swapping them in Lua
			// makes the checks throw.
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.SetGray(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetNormal(IntPtr l) {
		try {
			CGray self=(CGray)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType(l,2,out a1);
			self.SetNormal(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetEnabled(IntPtr l) {
		try {
			CGray self=(CGray)checkSelf(l);
			System.Boolean a1;
			// The order differs from SetGray: the Boolean comes first at slot 2 and the GameObject
			// follows at slot 3.
			checkType(l,2,out a1);
			UnityEngine.GameObject a2;
			checkType(l,3,out a2);
			self.SetEnabled(a1,a2);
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
			pushValue(l,CGray.g_instance);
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
			CGray v;
			// No instance is needed, yet the new value is still read from slot 2, not slot 1.
			checkType(l,2,out v);
			// This replaces the static field for every caller, C# code that reads CGray.g_instance
			// included.
			CGray.g_instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CGray");
		addMember(l,getInstance_s);
		addMember(l,SetGray);
		addMember(l,SetNormal);
		addMember(l,SetEnabled);
		// false registers g_instance as static, reached on the CGray type table rather than on an
		// object.
		addMember(l,"g_instance",get_g_instance,set_g_instance,false);
		createTypeMetatable(l,constructor, typeof(CGray));
	}
}
