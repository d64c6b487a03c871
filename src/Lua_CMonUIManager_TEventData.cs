/*
 * Exposes the nested type CMonUIManager.TEventData to Lua through SLua with a constructor and
 * three read-write fields: an untyped target object, a target key string and a view name string.
 * Getters push a success flag and the field value. Setters read slot 2, assign it and then call
 * setBack before pushing the flag. Lua reaches the type through the dotted name registered in reg.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CMonUIManager_TEventData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			// Creates a TEventData with its parameterless constructor and returns it to Lua after
			// the success flag.
			CMonUIManager.TEventData o=new CMonUIManager.TEventData();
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
	static public int get_m_objTarget(IntPtr l) {
		try {
			CMonUIManager.TEventData self=(CMonUIManager.TEventData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_objTarget);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_objTarget(IntPtr l) {
		try {
			CMonUIManager.TEventData self=(CMonUIManager.TEventData)checkSelf(l);
			System.Object v;
			// m_objTarget is typed as System.Object, so any convertible Lua value is accepted.
			checkType(l,2,out v);
			self.m_objTarget=v;
			// setBack writes the modified self back into the Lua-side value at slot 1; these
			// setters are the only ones in these bindings that do so, and without it a change made
			// to a value-type copy would not reach the object Lua holds.
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_strTargetKey(IntPtr l) {
		try {
			CMonUIManager.TEventData self=(CMonUIManager.TEventData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_strTargetKey);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_strTargetKey(IntPtr l) {
		try {
			CMonUIManager.TEventData self=(CMonUIManager.TEventData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.m_strTargetKey=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_strViewName(IntPtr l) {
		try {
			CMonUIManager.TEventData self=(CMonUIManager.TEventData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_strViewName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_strViewName(IntPtr l) {
		try {
			CMonUIManager.TEventData self=(CMonUIManager.TEventData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.m_strViewName=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// The registered name includes the outer class, CMonUIManager.TEventData, which is the
		// path Lua scripts use to reach the type.
		getTypeTable(l,"CMonUIManager.TEventData");
		addMember(l,"m_objTarget",get_m_objTarget,set_m_objTarget,true);
		addMember(l,"m_strTargetKey",get_m_strTargetKey,set_m_strTargetKey,true);
		addMember(l,"m_strViewName",get_m_strViewName,set_m_strViewName,true);
		createTypeMetatable(l,constructor, typeof(CMonUIManager.TEventData));
	}
}
