/*
 * Registers CButtonVoice as a Lua type deriving from MonoBehaviour, with no constructor and no
 * members of its own.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CButtonVoice : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CButtonVoice");
		createTypeMetatable(l,null, typeof(CButtonVoice),typeof(UnityEngine.MonoBehaviour));
	}
}
