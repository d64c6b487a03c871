/*
 * Registers System.String for Lua with a single constructor that builds a string from a character
 * array.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_System_String : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			System.Char[] a1;
			// The array is read from index 2. If checkArray cannot convert that value, the
			// exception is reported through error.
			checkArray(l,2,out a1);
			System.String o=new System.String(a1);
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
		getTypeTable(l,"System.String");
		createTypeMetatable(l,constructor, typeof(System.String));
	}
}
