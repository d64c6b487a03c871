/*
 * Lets Lua scripts use the effect manager. A constructor and the static getInstance give access to
 * instances, and methods request, play, move, recycle, pool-delete and preload effects. Two
 * integer fields, curShowCount and maxShowCount, can be read and set. createAndPlay,
 * playEffectMove, Recycle and DeletePool each take an FXController from slot 2. Every callback
 * pushes true first, followed by any result.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CEfxManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			CEfxManager o=new CEfxManager();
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
			// The call is static and needs no self. reg registers it through its _s name as a
			// type-level function.
			var ret=CEfxManager.getInstance();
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
	static public int getEffect(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.Transform a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			// Arguments come from slots 2 to 4: a name string, a Transform and a Boolean. The
			// result of getEffect is the second Lua return value.
			var ret=self.getEffect(a1,a2,a3);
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
	static public int createAndPlay(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			FXController a1;
			checkType(l,2,out a1);
			self.createAndPlay(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int playEffectMove(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			FXController a1;
			checkType(l,2,out a1);
			EffectMoveData a2;
			// The controller is taken from slot 2 and the move data from slot 3, and both are
			// passed on together.
			checkType(l,3,out a2);
			self.playEffectMove(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Recycle(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			FXController a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			// The Boolean in slot 3 is passed to Recycle along with the controller.
			checkType(l,3,out a2);
			self.Recycle(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int DeletePool(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			FXController a1;
			checkType(l,2,out a1);
			self.DeletePool(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int preLoadEfx(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// A name and an Int32 come from slots 2 and 3, and Lua gets back nothing beyond the
			// flag.
			self.preLoadEfx(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_curShowCount(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.curShowCount);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_curShowCount(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// curShowCount is writable from Lua, and this setter does not compare the value with
			// maxShowCount.
			self.curShowCount=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_maxShowCount(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxShowCount);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_maxShowCount(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.maxShowCount=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CEfxManager");
		// Only getInstance_s is bound as static, and the other methods are instance methods.
		addMember(l,getInstance_s);
		addMember(l,getEffect);
		addMember(l,createAndPlay);
		addMember(l,playEffectMove);
		addMember(l,Recycle);
		addMember(l,DeletePool);
		addMember(l,preLoadEfx);
		addMember(l,"curShowCount",get_curShowCount,set_curShowCount,true);
		addMember(l,"maxShowCount",get_maxShowCount,set_maxShowCount,true);
		createTypeMetatable(l,constructor, typeof(CEfxManager));
	}
}
