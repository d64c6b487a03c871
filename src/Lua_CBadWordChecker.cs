using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_CBadWordChecker : LuaObject {
		
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// Registers CBadWordChecker with a constructor, so scripts may build their own instance as
		// well as use the shared one.
		getTypeTable(l,"CBadWordChecker");
		addMember(l,InitWord);
		addMember(l,replaceBadWord);
		addMember(l,HasBadWord);
		addMember(l,IndexOfFirstBadWord);
		addMember(l,CheckStrType);
		addMember(l,GetStrLen);
		addMember(l,getInstance_s);
		// false marks g_instance as static, so it is reached through the type, not through an
		// instance.
		addMember(l,"g_instance",get_g_instance,set_g_instance,false);
		createTypeMetatable(l,constructor, typeof(CBadWordChecker));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			// Each call makes a new, separate checker. Its word list stays empty until InitWord
			// runs on that same instance.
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
			// Returns only the success flag and no result. Run this before any detection or
			// masking call on this instance.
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
			// The index is passed through unchanged. Whatever the checker returns when nothing is
			// found, such as a negative value, reaches the script as-is.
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
			// The length comes back as a float, not a character count, so scripts should compare
			// it to a number and not assume it is whole.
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
			// The _s suffix marks a static binding: it reads no self from slot 1, so it is called
			// on the type.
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
			// For a static setter the value still sits in slot 2, because slot 1 holds the type
			// table. Assigning here replaces the shared instance for every caller.
			CBadWordChecker v;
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
