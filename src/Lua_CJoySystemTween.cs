/*
 * Registers CJoySystemTween with Lua only as a type deriving from MonoBehaviour, with no members
 * or constructor of its own.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CJoySystemTween : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CJoySystemTween");
		createTypeMetatable(l,null, typeof(CJoySystemTween),typeof(UnityEngine.MonoBehaviour));
	}
}
