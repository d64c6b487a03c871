/*
 * Binds three UICenterOnChild members for Lua, under MonoBehaviour: a CenterOn method taking a
 * Transform, a write-only onCenter callback and a read-write isToggle flag.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UICenterOnChild : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CenterOn(IntPtr l) {
		try {
			UICenterOnChild self=(UICenterOnChild)checkSelf(l);
			UnityEngine.Transform a1;
			// The Transform to center on is read from index 2, after self. Nothing is pushed
			// besides the success flag.
			checkType(l,2,out a1);
			self.CenterOn(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_onCenter(IntPtr l) {
		try {
			UICenterOnChild self=(UICenterOnChild)checkSelf(l);
			UICenterOnChild.OnCenterCallback v;
			// checkDelegate reports how Lua is assigning the handler: 0 replaces it, 1 adds to it
			// and 2 removes from it. Any other code leaves onCenter unchanged but still reports
			// success.
			int op=checkDelegate(l,2,out v);
			if(op==0) self.onCenter=v;
			else if(op==1) self.onCenter+=v;
			else if(op==2) self.onCenter-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isToggle(IntPtr l) {
		try {
			UICenterOnChild self=(UICenterOnChild)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isToggle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isToggle(IntPtr l) {
		try {
			UICenterOnChild self=(UICenterOnChild)checkSelf(l);
			System.Boolean v;
			// isToggle is read as a Boolean from index 2 and assigned directly.
			checkType(l,2,out v);
			self.isToggle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UICenterOnChild");
		addMember(l,CenterOn);
		// onCenter has a null getter, so Lua can set the handler but has no bound way to read it
		// back.
		addMember(l,"onCenter",null,set_onCenter,true);
		addMember(l,"isToggle",get_isToggle,set_isToggle,true);
		createTypeMetatable(l,null, typeof(UICenterOnChild),typeof(UnityEngine.MonoBehaviour));
	}
}
