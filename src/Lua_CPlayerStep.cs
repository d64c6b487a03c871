/*
 * Exposes CPlayerStep to Lua through SLua with both a parameterless constructor and a static
 * getInstance accessor, so Lua can either build a new instance or fetch the one returned by
 * getInstance; no other members are bound.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CPlayerStep : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CPlayerStep o=new CPlayerStep();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			var ret=CPlayerStep.getInstance();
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
		getTypeTable(l,"CPlayerStep");
		addMember(l,getInstance_s);
		// The constructor goes to createTypeMetatable, while getInstance_s is registered as a
		// static function through its _s suffix.
		createTypeMetatable(l,constructor, typeof(CPlayerStep));
	}
}
