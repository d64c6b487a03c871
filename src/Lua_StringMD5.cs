/*
 * Lets Lua call the static StringMD5.strToMD5 with one string and receive its result.
 */
#pragma warning disable 414
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_StringMD5 : LuaObject {
	public Lua_StringMD5() {}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int strToMD5_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=StringMD5.strToMD5(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"StringMD5");
		addMember(l,strToMD5_s);
		// Passing null as the constructor gives Lua no way to create instances.
		createTypeMetatable(l,null, typeof(StringMD5),typeof(UnityEngine.MonoBehaviour));
	}
}
