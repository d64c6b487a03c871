/*
 * Registers TweenRotation for Lua with no constructor and no members of its own, under UITweener.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_TweenRotation : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenRotation");
		createTypeMetatable(l,null, typeof(TweenRotation),typeof(UITweener));
	}
}
