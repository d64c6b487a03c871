/*
 * Registers UIBasicSprite for Lua with no constructor and no members of its own, under UIWidget.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UIBasicSprite : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIBasicSprite");
		createTypeMetatable(l,null, typeof(UIBasicSprite),typeof(UIWidget));
	}
}
