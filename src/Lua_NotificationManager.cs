/*
 * Registers `NotificationManager` with Lua with only a constructor, so scripts can create
 * instances but no members are bound here.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_NotificationManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			NotificationManager o=new NotificationManager();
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
		getTypeTable(l,"NotificationManager");
		createTypeMetatable(l,constructor, typeof(NotificationManager));
	}
}
