/*
 * Lets Lua create UtilInt64 objects with no arguments, returning the success flag and the new
 * instance; the type has no members.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UtilInt64 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			UtilInt64 o=new UtilInt64();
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
		getTypeTable(l,"UtilInt64");
		createTypeMetatable(l,constructor, typeof(UtilInt64));
	}
}
