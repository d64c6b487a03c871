/*
 * Registers UIToggledObjects for Lua with no members of its own, under MonoBehaviour as its base
 * type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UIToggledObjects : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIToggledObjects");
		createTypeMetatable(l,null, typeof(UIToggledObjects),typeof(UnityEngine.MonoBehaviour));
	}
}
