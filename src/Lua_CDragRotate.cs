/*
 * Registers CDragRotate as a Lua type that inherits MonoBehaviour members, with no constructor or
 * members of its own.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CDragRotate : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CDragRotate");
		createTypeMetatable(l,null, typeof(CDragRotate),typeof(UnityEngine.MonoBehaviour));
	}
}
