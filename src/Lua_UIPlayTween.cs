/*
 * Registers UIPlayTween for Lua with no constructor and no members of its own, under
 * MonoBehaviour.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UIPlayTween : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIPlayTween");
		createTypeMetatable(l,null, typeof(UIPlayTween),typeof(UnityEngine.MonoBehaviour));
	}
}
