/*
 * Publishes each UITweener.Method name with an integer, from 0 for Linear up to 5 for BounceOut;
 * these numbers must match the enum's values.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UITweener_Method : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITweener.Method");
		addMember(l,0,"Linear");
		addMember(l,1,"EaseIn");
		addMember(l,2,"EaseOut");
		addMember(l,3,"EaseInOut");
		addMember(l,4,"BounceIn");
		addMember(l,5,"BounceOut");
		createTypeMetatable(l,null, typeof(UITweener.Method));
	}
}
