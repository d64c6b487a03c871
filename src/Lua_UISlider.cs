/*
 * Registers UISlider for Lua with no constructor and no members of its own, under UIProgressBar.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UISlider : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISlider");
		createTypeMetatable(l,null, typeof(UISlider),typeof(UIProgressBar));
	}
}
