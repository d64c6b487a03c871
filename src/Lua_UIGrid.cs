/*
 * Registers UIGrid for Lua with no constructor and no members of its own, under UIWidgetContainer.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UIGrid : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIGrid");
		createTypeMetatable(l,null, typeof(UIGrid),typeof(UIWidgetContainer));
	}
}
