/*
 * Registers CMeshFilterUVOffset with Lua as a MonoBehaviour-derived type, adding no members and no
 * constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CMeshFilterUVOffset : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CMeshFilterUVOffset");
		createTypeMetatable(l,null, typeof(CMeshFilterUVOffset),typeof(UnityEngine.MonoBehaviour));
	}
}
