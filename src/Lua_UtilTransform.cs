/*
 * Lets Lua create UtilTransform objects through a no-argument constructor that pushes the success
 * flag and the new instance; no other members are bound here.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UtilTransform : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			UtilTransform o=new UtilTransform();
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
		getTypeTable(l,"UtilTransform");
		createTypeMetatable(l,constructor, typeof(UtilTransform));
	}
}
