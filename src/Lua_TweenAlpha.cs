/*
 * Registers TweenAlpha for Lua with no constructor and no members of its own, under UITweener.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_TweenAlpha : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenAlpha");
		createTypeMetatable(l,null, typeof(TweenAlpha),typeof(UITweener));
	}
}
