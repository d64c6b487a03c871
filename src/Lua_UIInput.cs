/*
 * Registers UIInput for Lua with no constructor and no members of its own, under MonoBehaviour.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UIInput : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIInput");
		createTypeMetatable(l,null, typeof(UIInput),typeof(UnityEngine.MonoBehaviour));
	}
}
