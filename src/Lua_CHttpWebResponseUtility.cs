/*
 * Exposes four static request helpers of CHttpWebResponseUtility to Lua. Each takes a string at
 * slot 1, and the two Lua-table variants also take a LuaTable at slot 2. None returns anything
 * beyond the success flag. The type gets no constructor and has MonoBehaviour as base.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CHttpWebResponseUtility : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int HttpGet_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			CHttpWebResponseUtility.HttpGet(a1);
			// Only the success flag is pushed, so Lua gets no response value back from this call.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int HttpPost_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			CHttpWebResponseUtility.HttpPost(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int HttpPostLua_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			SLua.LuaTable a2;
			// The table is handed to HttpPostLua as received; this wrapper does not read its
			// contents.
			checkType(l,2,out a2);
			CHttpWebResponseUtility.HttpPostLua(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int HttpGetLua_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			SLua.LuaTable a2;
			checkType(l,2,out a2);
			// Same argument layout as HttpPostLua_s: string at slot 1, table at slot 2.
			CHttpWebResponseUtility.HttpGetLua(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CHttpWebResponseUtility");
		addMember(l,HttpGet_s);
		addMember(l,HttpPost_s);
		addMember(l,HttpPostLua_s);
		addMember(l,HttpGetLua_s);
		// No constructor and a MonoBehaviour base, so Lua reaches these helpers only as static
		// functions on the type table.
		createTypeMetatable(l,null, typeof(CHttpWebResponseUtility),typeof(UnityEngine.MonoBehaviour));
	}
}
