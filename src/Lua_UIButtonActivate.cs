/*
 * Registers UIButtonActivate for Lua with no constructor and no members of its own, under
 * MonoBehaviour.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UIButtonActivate : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonActivate");
		createTypeMetatable(l,null, typeof(UIButtonActivate),typeof(UnityEngine.MonoBehaviour));
	}
}
