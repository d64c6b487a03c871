/*
 * Exposes UISkillButtonSystem's listActiveCount method to Lua. It takes only self and pushes true
 * followed by the method's result.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UISkillButtonSystem : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int listActiveCount(IntPtr l) {
		try {
			UISkillButtonSystem self=(UISkillButtonSystem)checkSelf(l);
			var ret=self.listActiveCount();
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
		getTypeTable(l,"UISkillButtonSystem");
		addMember(l,listActiveCount);
		createTypeMetatable(l,null, typeof(UISkillButtonSystem),typeof(UnityEngine.MonoBehaviour));
	}
}
