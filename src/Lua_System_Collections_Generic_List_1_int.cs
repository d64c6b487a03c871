/*
 * Lets Lua create an empty List<int>. reg registers only a constructor, under the name List_int,
 * and binds no list members.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_System_Collections_Generic_List_1_int : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			// Nothing is read from the stack. The result is the success flag followed by the new
			// list.
			System.Collections.Generic.List<System.Int32> o=new System.Collections.Generic.List<System.Int32>();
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
		getTypeTable(l,"System.Collections.Generic.List_int");
		createTypeMetatable(l,constructor, typeof(System.Collections.Generic.List<System.Int32>));
	}
}
