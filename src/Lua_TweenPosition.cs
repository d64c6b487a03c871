/*
 * Registers TweenPosition for Lua with no constructor and no members of its own, under UITweener.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_TweenPosition : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenPosition");
		createTypeMetatable(l,null, typeof(TweenPosition),typeof(UITweener));
	}
}
