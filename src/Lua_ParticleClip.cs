/*
 * Lets Lua call `DoClip` on a `ParticleClip` component whose metatable chains to `MonoBehaviour`.
 * No constructor is registered.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_ParticleClip : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int DoClip(IntPtr l) {
		try {
			ParticleClip self=(ParticleClip)checkSelf(l);
			UnityEngine.Transform a1;
			checkType(l,2,out a1);
			// Index 1 holds the `ParticleClip` object and index 2 holds the `Transform` argument.
			// The method returns 1 because `DoClip` produces no value to push.
			self.DoClip(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"ParticleClip");
		addMember(l,DoClip);
		createTypeMetatable(l,null, typeof(ParticleClip),typeof(UnityEngine.MonoBehaviour));
	}
}
