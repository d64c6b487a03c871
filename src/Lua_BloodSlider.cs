/*
 * Registers the MonoBehaviour BloodSlider for Lua with no constructor and no members, under
 * MonoBehaviour as parent.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_BloodSlider : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"BloodSlider");
		createTypeMetatable(l,null, typeof(BloodSlider),typeof(UnityEngine.MonoBehaviour));
	}
}
