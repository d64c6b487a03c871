/*
 * Binds UtilGameObject's three static helpers for Lua, with arguments read from slot 1: a
 * recursive layer change by layer number, a depth-first child search by name, and destroying an
 * object.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UtilGameObject : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ChangeLayerRecursively_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UtilGameObject.ChangeLayerRecursively(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int FindChild_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// Gives null when no descendant has the name; the root itself is never compared.
			var ret=UtilGameObject.FindChild(a1,a2);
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
	static public int DestroySelf_s(IntPtr l) {
		try {
			UnityEngine.Object a1;
			checkType(l,1,out a1);
			// In play mode the object is destroyed at the end of the frame, so it is still
			// reachable for the rest of this Lua call.
			UtilGameObject.DestroySelf(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UtilGameObject");
		addMember(l,ChangeLayerRecursively_s);
		addMember(l,FindChild_s);
		addMember(l,DestroySelf_s);
		createTypeMetatable(l,null, typeof(UtilGameObject));
	}
}
