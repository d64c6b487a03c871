/*
 * Lets Lua create an empty Dictionary<int,string>. reg registers only a constructor, under the
 * name Dictionary_int_string, so no dictionary members are bound here.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_System_Collections_Generic_Dictionary_2_int_string : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			// No arguments are read. Two values are returned: true and the new empty dictionary.
			System.Collections.Generic.Dictionary<System.Int32,System.String> o=new System.Collections.Generic.Dictionary<System.Int32,System.String>();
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
		getTypeTable(l,"System.Collections.Generic.Dictionary_int_string");
		createTypeMetatable(l,constructor, typeof(System.Collections.Generic.Dictionary<System.Int32,System.String>));
	}
}
