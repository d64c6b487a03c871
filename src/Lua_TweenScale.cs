/*
 * Registers TweenScale for Lua with no constructor and no members of its own, under UITweener.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_TweenScale : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenScale");
		createTypeMetatable(l,null, typeof(TweenScale),typeof(UITweener));
	}
}
