/*
 * Lets Lua create EventDelegate objects: reg registers only constructor, which reads an
 * EventDelegate.Callback from stack slot 2 and wraps it in a new EventDelegate.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_EventDelegate : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			EventDelegate.Callback a1;
			checkDelegate(l,2,out a1);
			EventDelegate o=new EventDelegate(a1);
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
		getTypeTable(l,"EventDelegate");
		createTypeMetatable(l,constructor, typeof(EventDelegate));
	}
}
