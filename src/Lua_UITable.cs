/*
 * Registers UITable for Lua with no constructor and no members of its own, under
 * UIWidgetContainer.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UITable : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITable");
		createTypeMetatable(l,null, typeof(UITable),typeof(UIWidgetContainer));
	}
}
