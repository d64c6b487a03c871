/*
 * Registers CBottomTips with Lua under its own name and supplies a constructor, so Lua code can
 * create instances, but no other members are bound.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CBottomTips : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CBottomTips o=new CBottomTips();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CBottomTips");
		createTypeMetatable(l,constructor, typeof(CBottomTips));
	}
}
