/*
 * Exposes CSubPackageManager, a MonoBehaviour, to Lua through SLua with the same pattern as the
 * other wrappers: self from argument 1, arguments from index 2 on, a true flag before any result,
 * and exceptions reported through error. getInstance_s and m_instance are static, and reg supplies
 * no constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CSubPackageManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			var ret=CSubPackageManager.getInstance();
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
	static public int BeginSubPackage(IntPtr l) {
		try {
			CSubPackageManager self=(CSubPackageManager)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The two callbacks arrive as SLua.LuaFunction handles at indices 3 and 4, so
			// BeginSubPackage receives references to Lua functions rather than plain values.
			SLua.LuaFunction a2;
			checkType(l,3,out a2);
			SLua.LuaFunction a3;
			checkType(l,4,out a3);
			self.BeginSubPackage(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Pause(IntPtr l) {
		try {
			CSubPackageManager self=(CSubPackageManager)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.Pause(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int IsCanDownloadPackage(IntPtr l) {
		try {
			CSubPackageManager self=(CSubPackageManager)checkSelf(l);
			// The result of IsCanDownloadPackage is pushed after the flag, giving Lua two values.
			var ret=self.IsCanDownloadPackage();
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
	static public int get_m_instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CSubPackageManager.m_instance);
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
			CSubPackageManager v;
			// Assigns the static m_instance, the same field get_m_instance reads; false in reg
			// marks it static.
			checkType(l,2,out v);
			CSubPackageManager.m_instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CSubPackageManager");
		addMember(l,getInstance_s);
		addMember(l,BeginSubPackage);
		addMember(l,Pause);
		addMember(l,IsCanDownloadPackage);
		addMember(l,"m_instance",get_m_instance,set_m_instance,false);
		createTypeMetatable(l,null, typeof(CSubPackageManager),typeof(UnityEngine.MonoBehaviour));
	}
}
