/*
 * Registers CDManager with Lua and provides a constructor so scripts can create instances. No
 * methods or fields are bound for them.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CDManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CDManager o=new CDManager();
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
		getTypeTable(l,"CDManager");
		createTypeMetatable(l,constructor, typeof(CDManager));
	}
}
