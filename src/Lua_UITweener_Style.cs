/*
 * Publishes UITweener.Style as Once 0, Loop 1 and PingPong 2; these numbers must match the enum's
 * values.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UITweener_Style : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITweener.Style");
		addMember(l,0,"Once");
		addMember(l,1,"Loop");
		addMember(l,2,"PingPong");
		createTypeMetatable(l,null, typeof(UITweener.Style));
	}
}
