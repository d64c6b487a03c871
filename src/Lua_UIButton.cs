/*
 * Exposes UIButton's btnKey string to Lua as a read-write instance property. No constructor is
 * registered, and UIButtonColor is the base type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UIButton : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_btnKey(IntPtr l) {
		try {
			UIButton self=(UIButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.btnKey);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_btnKey(IntPtr l) {
		try {
			UIButton self=(UIButton)checkSelf(l);
			System.String v;
			// Self sits at index 1, so the new string is read from index 2. The setter returns
			// only the success flag.
			checkType(l,2,out v);
			self.btnKey=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButton");
		addMember(l,"btnKey",get_btnKey,set_btnKey,true);
		createTypeMetatable(l,null, typeof(UIButton),typeof(UIButtonColor));
	}
}
