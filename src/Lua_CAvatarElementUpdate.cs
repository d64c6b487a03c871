using System;
using SLua;
using System.Collections.Generic;
using UnityEngine.Scripting;

/// <summary>
/// Lua binding for the CAvatarElementUpdate component, which scripts obtain from a GameObject
/// rather than construct.
/// </summary>
[Preserve]
public class Lua_CAvatarElementUpdate : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetAvatar(IntPtr l) {
		try {
			CAvatarElementUpdate self=(CAvatarElementUpdate)checkSelf(l);
			UnityEngine.GameObject a1;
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
			// The Material returned by GetMaterial is pushed as-is; a null result reaches Lua as
			// nil after the success flag.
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
		addMember(l,"m_partDatas",get_m_partDatas,set_m_partDatas,true);
		// callback has no getter, so scripts can assign or add handlers but cannot read the
		// current delegate back.
		addMember(l,"callback",null,set_callback,true);
		// The null constructor means scripts cannot create this component with
		// CAvatarElementUpdate(); naming MonoBehaviour as the base lets inherited members resolve
		// through it.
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
			// The whole dictionary is replaced, not merged, so any part lists held before this
			// call are dropped from the component.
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
			// checkDelegate reports how the script wrote the assignment: 0 replaces the handler, 1
			// adds one, 2 removes one; any other value leaves the callback unchanged.
			int op=checkDelegate(l,2,out v);
			if(op==0) self.callback=v;
			else if(op==1) self.callback+=v;
			else if(op==2) self.callback-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
}
