/*
 * Binds CAPathFindPath to Lua with a constructor, a static getInstance and FindingPath.
 * FindingPath takes two Vector3 values from slots 2 and 3 after self, and pushes its result behind
 * a true flag.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CAPathFindPath : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CAPathFindPath o=new CAPathFindPath();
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
			var ret=CAPathFindPath.getInstance();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int FindingPath(IntPtr l) {
		try {
			CAPathFindPath self=(CAPathFindPath)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			// finder:FindingPath(p, q) sends p as a1 and q as a2, so the argument order in Lua is
			// the C# order.
			var ret=self.FindingPath(a1,a2);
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
		getTypeTable(l,"CAPathFindPath");
		addMember(l,getInstance_s);
		addMember(l,FindingPath);
		// The constructor and getInstance are both registered, so Lua can either build a new
		// object or fetch the one getInstance returns.
		createTypeMetatable(l,constructor, typeof(CAPathFindPath));
	}
}
