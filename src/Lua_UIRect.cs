/*
 * Exposes UIRect's cachedTransform to Lua as a read-only instance property, under MonoBehaviour.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UIRect : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_cachedTransform(IntPtr l) {
		try {
			UIRect self=(UIRect)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cachedTransform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIRect");
		// The null setter gives Lua no write access to cachedTransform.
		addMember(l,"cachedTransform",get_cachedTransform,null,true);
		createTypeMetatable(l,null, typeof(UIRect),typeof(UnityEngine.MonoBehaviour));
	}
}
