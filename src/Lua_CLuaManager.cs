/*
 * Exposes CLuaManager to Lua through SLua. Each wrapper reads self and any arguments from the Lua
 * stack, calls the matching C# member, then pushes true as a success flag plus any result and
 * returns the pushed count. Exceptions go to error(l,e).
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CLuaManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			var ret=CLuaManager.getInstance();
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
	static public int reInitLua(IntPtr l) {
		try {
			CLuaManager self=(CLuaManager)checkSelf(l);
			self.reInitLua();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int doTaskNextFrame(IntPtr l) {
		try {
			CLuaManager self=(CLuaManager)checkSelf(l);
			SLua.LuaFunction a1;
			// The argument is read from index 2 because index 1 holds the object read by
			// checkSelf.
			checkType(l,2,out a1);
			self.doTaskNextFrame(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int QuitGame(IntPtr l) {
		try {
			CLuaManager self=(CLuaManager)checkSelf(l);
			self.QuitGame();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CLuaManager");
		addMember(l,getInstance_s);
		addMember(l,reInitLua);
		addMember(l,doTaskNextFrame);
		addMember(l,QuitGame);
		// Passes null as the constructor and names MonoBehaviour as the parent type.
		createTypeMetatable(l,null, typeof(CLuaManager),typeof(UnityEngine.MonoBehaviour));
	}
}
