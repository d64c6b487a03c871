/*
 * Exposes CBadWordChecker to Lua with both instance and static entry points. Unlike a binding with
 * a null constructor, reg passes a constructor, so Lua can create new checkers. The static
 * getInstance and the static g_instance field also give Lua access to a shared checker. Each
 * wrapper pushes true before its result and counts that flag in what it returns, and exceptions go
 * to error.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_CBadWordChecker : LuaObject {
		
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CBadWordChecker");
		addMember(l,InitWord);
		addMember(l,replaceBadWord);
		addMember(l,HasBadWord);
		addMember(l,IndexOfFirstBadWord);
		addMember(l,CheckStrType);
		addMember(l,GetStrLen);
		addMember(l,getInstance_s);
		// The trailing false makes g_instance a static property. Its getter and setter therefore
		// skip checkSelf.
		addMember(l,"g_instance",get_g_instance,set_g_instance,false);
		createTypeMetatable(l,constructor, typeof(CBadWordChecker));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			// Returns 2: the flag, then the newly built checker.
			CBadWordChecker o=new CBadWordChecker();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int InitWord(IntPtr l) {
		try {
			CBadWordChecker self=(CBadWordChecker)checkSelf(l);
			// InitWord returns nothing to Lua beyond the success flag.
			self.InitWord();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int replaceBadWord(IntPtr l) {
		try {
			CBadWordChecker self=(CBadWordChecker)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The string returned by replaceBadWord is pushed after the flag, so Lua receives it
			// as the second value.
			System.String ret=self.replaceBadWord(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int HasBadWord(IntPtr l) {
		try {
			CBadWordChecker self=(CBadWordChecker)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Boolean ret=self.HasBadWord(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IndexOfFirstBadWord(IntPtr l) {
		try {
			CBadWordChecker self=(CBadWordChecker)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The Int32 result comes back to Lua as a number after the success flag.
			System.Int32 ret=self.IndexOfFirstBadWord(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CheckStrType(IntPtr l) {
		try {
			CBadWordChecker self=(CBadWordChecker)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Boolean ret=self.CheckStrType(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetStrLen(IntPtr l) {
		try {
			CBadWordChecker self=(CBadWordChecker)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// GetStrLen yields a Single rather than an integer, so Lua receives a float.
			System.Single ret=self.GetStrLen(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			CBadWordChecker ret=CBadWordChecker.getInstance();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_g_instance(IntPtr l) {
		try {
			pushValue(l,true);
			// The wrapper pushes the static field's current value, which set_g_instance can
			// replace from Lua.
			pushValue(l,CBadWordChecker.g_instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_g_instance(IntPtr l) {
		try {
			CBadWordChecker v;
			// Although no self is read, the new value is taken from index 2.
			checkType(l,2,out v);
			CBadWordChecker.g_instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
}
