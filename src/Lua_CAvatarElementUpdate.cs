/*
 * Exposes the CAvatarElementUpdate component to Lua. Three methods forward to the component, uid
 * and m_partDatas have getters and setters, and callback can only be assigned. The type has no Lua
 * constructor and is registered with MonoBehaviour as its base, so scripts work with instances
 * obtained elsewhere. Each callback reads the component from argument 1, pushes true as a success
 * flag before any result, and reports exceptions through error.
 */
using System;
using SLua;
using System.Collections.Generic;
using UnityEngine.Scripting;

[Preserve]
public class Lua_CAvatarElementUpdate : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetAvatar(IntPtr l) {
		try {
			CAvatarElementUpdate self=(CAvatarElementUpdate)checkSelf(l);
			UnityEngine.GameObject a1;
			// Argument 2 is read as a GameObject and handed to the component's SetAvatar.
			checkType(l,2,out a1);
			self.SetAvatar(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetData(IntPtr l) {
		try {
			CAvatarElementUpdate self=(CAvatarElementUpdate)checkSelf(l);
			CAvatarElementData a1;
			checkType(l,2,out a1);
			self.SetData(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetMaterial(IntPtr l) {
		try {
			CAvatarElementUpdate self=(CAvatarElementUpdate)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			// Both strings are passed in argument order. The Material result follows the success
			// flag, which is why 2 is returned.
			UnityEngine.Material ret=self.GetMaterial(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CAvatarElementUpdate");
		addMember(l,SetAvatar);
		addMember(l,SetData);
		addMember(l,GetMaterial);
		addMember(l,"uid",get_uid,set_uid,true);
		// Judging by the setter's type, m_partDatas maps string keys to ArrayList values.
		addMember(l,"m_partDatas",get_m_partDatas,set_m_partDatas,true);
		// The getter is null, so Lua can assign callback but has no way to read it.
		addMember(l,"callback",null,set_callback,true);
		// No constructor is given, so Lua cannot create this component. MonoBehaviour is
		// registered as its base type.
		createTypeMetatable(l,null, typeof(CAvatarElementUpdate),typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_uid(IntPtr l) {
		try {
			CAvatarElementUpdate self=(CAvatarElementUpdate)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_uid(IntPtr l) {
		try {
			CAvatarElementUpdate self=(CAvatarElementUpdate)checkSelf(l);
			UInt32 v;
			checkType(l,2,out v);
			self.uid=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_partDatas(IntPtr l) {
		try {
			CAvatarElementUpdate self=(CAvatarElementUpdate)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_partDatas);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_partDatas(IntPtr l) {
		try {
			CAvatarElementUpdate self=(CAvatarElementUpdate)checkSelf(l);
			Dictionary<System.String,System.Collections.ArrayList> v;
			checkType(l,2,out v);
			self.m_partDatas=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_callback(IntPtr l) {
		try {
			CAvatarElementUpdate self=(CAvatarElementUpdate)checkSelf(l);
			EVENT_ELEMENT v;
			// checkDelegate reads argument 2 as an EVENT_ELEMENT and returns an op code: 0
			// replaces the callback, 1 adds the handler and 2 removes it.
			int op=checkDelegate(l,2,out v);
			if(op==0) self.callback=v;
			else if(op==1) self.callback+=v;
			else if(op==2) self.callback-=v;
			// Any other op code leaves callback unchanged but still reports success.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
}
