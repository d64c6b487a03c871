/*
 * Registers UISpriteAnimation for Lua with no constructor and no members of its own, under
 * MonoBehaviour.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UISpriteAnimation : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISpriteAnimation");
		createTypeMetatable(l,null, typeof(UISpriteAnimation),typeof(UnityEngine.MonoBehaviour));
	}
}
