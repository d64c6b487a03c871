/*
 * Exposes CMovieManager to Lua through SLua as a static getInstance accessor and an instance
 * method PlayMovie, which forwards a single string argument from slot 2.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CMovieManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			var ret=CMovieManager.getInstance();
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
	static public int PlayMovie(IntPtr l) {
		try {
			CMovieManager self=(CMovieManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.PlayMovie(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CMovieManager");
		addMember(l,getInstance_s);
		addMember(l,PlayMovie);
		// Passing a null constructor and the MonoBehaviour base means Lua gets the object from
		// getInstance rather than constructing it, and inherited members resolve through the base
		// metatable.
		createTypeMetatable(l,null, typeof(CMovieManager),typeof(UnityEngine.MonoBehaviour));
	}
}
