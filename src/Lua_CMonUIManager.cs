/*
 * Exposes CMonUIManager to Lua through SLua: a constructor, a static getInstance accessor and
 * instance methods that create, show, close and destroy UI and look up components and game objects
 * by string keys. Every instance wrapper takes self from slot 1, reads its string arguments from
 * slots 2 onward in order and forwards them unchanged to the C# method. Methods with a result push
 * a success flag and the result; the others push only the flag. Lua argument order must match the
 * C# parameter order exactly, because slot numbers are the only thing that map arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CMonUIManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CMonUIManager o=new CMonUIManager();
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
			var ret=CMonUIManager.getInstance();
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
	static public int GetTextureByResource(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			// The resource name comes from slot 2 and is passed to GetTextureByResource; its
			// result, whatever it is, is pushed after the flag.
			checkType(l,2,out a1);
			var ret=self.GetTextureByResource(a1);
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
	static public int createUIByResource(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			// Four strings from slots 2 to 5 are forwarded in order, and the result is returned to
			// Lua as the second value.
			var ret=self.createUIByResource(a1,a2,a3,a4);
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
	static public int createUI(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			// Takes the same four arguments as createUIByResource but returns nothing to Lua
			// except the success flag.
			self.createUI(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int showUI(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			// showUI, closeUI and destoryUI share the same three-string shape, read from slots 2
			// to 4.
			self.showUI(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int closeUI(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			self.closeUI(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int destoryUI(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			self.destoryUI(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getComponent(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			var ret=self.getComponent(a1,a2,a3);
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
	static public int getGameObject(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			// getGameObject takes only two strings, from slots 2 and 3.
			var ret=self.getGameObject(a1,a2);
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
	static public int setValue(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			System.Object a5;
			// The fifth argument is read as System.Object, so any Lua value that SLua can convert
			// is accepted and passed through untyped.
			checkType(l,6,out a5);
			self.setValue(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CMonUIManager");
		// Methods are registered without explicit names; SLua takes the name from the delegate's
		// method, and getInstance_s appears to Lua as a static member.
		addMember(l,getInstance_s);
		addMember(l,GetTextureByResource);
		addMember(l,createUIByResource);
		addMember(l,createUI);
		addMember(l,showUI);
		addMember(l,closeUI);
		addMember(l,destoryUI);
		addMember(l,getComponent);
		addMember(l,getGameObject);
		addMember(l,setValue);
		// Unlike the MonoBehaviour bindings, a constructor is supplied here and no base type is
		// given.
		createTypeMetatable(l,constructor, typeof(CMonUIManager));
	}
}
