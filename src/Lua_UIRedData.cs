/*
 * Exposes UIRedData's integer id to Lua as a read-write instance property, under MonoBehaviour,
 * with no constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UIRedData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_id(IntPtr l) {
		try {
			UIRedData self=(UIRedData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.id);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_id(IntPtr l) {
		try {
			UIRedData self=(UIRedData)checkSelf(l);
			System.Int32 v;
			// The id is read from index 2. A value that checkType cannot convert to an integer
			// throws, and error reports it.
			checkType(l,2,out v);
			self.id=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIRedData");
		addMember(l,"id",get_id,set_id,true);
		createTypeMetatable(l,null, typeof(UIRedData),typeof(UnityEngine.MonoBehaviour));
	}
}
