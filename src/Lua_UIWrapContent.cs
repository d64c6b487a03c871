using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UIWrapContent : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIWrapContent");
		// UIWrapContent adds no members; only the MonoBehaviour parent is bound.
		createTypeMetatable(l,null, typeof(UIWrapContent),typeof(UnityEngine.MonoBehaviour));
	}
}
