/*
 * Binds `PhoneInfo` to Lua with a constructor, a static `Instance` getter and an instance
 * `GetDeviceID` call. Each callback pushes `true` before its result.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_PhoneInfo : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			PhoneInfo o=new PhoneInfo();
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
	static public int GetDeviceID(IntPtr l) {
		try {
			PhoneInfo self=(PhoneInfo)checkSelf(l);
			// `checkSelf` takes the receiver from index 1, so Lua must call this as a method on an
			// object, for example `info:GetDeviceID()`.
			var ret=self.GetDeviceID();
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
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,true);
			// `Instance` has no setter in `reg`, so Lua can read the shared object but cannot
			// replace it.
			pushValue(l,PhoneInfo.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"PhoneInfo");
		addMember(l,GetDeviceID);
		addMember(l,"Instance",get_Instance,null,false);
		createTypeMetatable(l,constructor, typeof(PhoneInfo));
	}
}
