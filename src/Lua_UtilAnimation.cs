/*
 * Lets Lua create UtilAnimation objects with no arguments. The constructor pushes the success flag
 * and the new instance, and the type exposes no members.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UtilAnimation : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			UtilAnimation o=new UtilAnimation();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UtilAnimation");
		createTypeMetatable(l,constructor, typeof(UtilAnimation));
	}
}
