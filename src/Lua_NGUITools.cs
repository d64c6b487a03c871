/*
 * Exposes two static `NGUITools` helpers, `AddChild` and `CreateUI`, to Lua. Each returns its
 * result after the success flag. No constructor is registered.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_NGUITools : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int AddChild_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			UnityEngine.GameObject a2;
			checkType(l,2,out a2);
			var ret=NGUITools.AddChild(a1,a2);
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
	static public int CreateUI_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// The arguments come in Lua order as a `Transform`, a boolean and an `Int32`, read
			// from indexes 1 to 3.
			var ret=NGUITools.CreateUI(a1,a2,a3);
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
		getTypeTable(l,"NGUITools");
		addMember(l,AddChild_s);
		addMember(l,CreateUI_s);
		// A null constructor means Lua cannot create `NGUITools` instances and can only call the
		// static functions.
		createTypeMetatable(l,null, typeof(NGUITools));
	}
}
