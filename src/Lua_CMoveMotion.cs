/*
 * Lets Lua scripts, through SLua, create CMoveMotion objects, call their movement and lifecycle
 * methods, and read or write their fields. Each wrapper follows the same steps. It takes the
 * receiver with checkSelf and reads the arguments from stack slots 2 upward, because slot 1 holds
 * the receiver. It then forwards the call and pushes true as a leading success flag. It returns
 * how many values it left for Lua. Any exception goes to error, and its return value becomes the
 * result count. reg must run inside an SLua state before Lua can see any of these members.
 */
using System;

[UnityEngine.Scripting.PreserveAttribute]
public class Lua_CMoveMotion    : SLua.LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int constructor(System.IntPtr l) {
		try {
			CMoveMotion o;
			o=new CMoveMotion();
			// The true pushed first is the success flag Lua checks before it uses the second
			// value, so the object must be pushed after it.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int setMotionRun(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			self.setMotionRun(a1,a2,a3);
			pushValue(l,true);
			// Returns 1 because only the success flag is left on the stack and setMotionRun has no
			// result to pass back.
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int setMovePath(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			System.Collections.Generic.List<UnityEngine.Vector3> a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			self.setMovePath( a1, a2, a3);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int Charge(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			self.Charge(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int BePushed(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			self.BePushed(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int MoveComplete(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			self.MoveComplete();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int setPause(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.setPause(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int setStay(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			self.setStay();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int setAngleDesireY(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			self.setAngleDesireY(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int reset(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			self.reset();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int dispose(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			self.dispose();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int onAwake(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			self.onAwake();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int onUpdate(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			self.onUpdate();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_callBack(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			EVENT_ELEMENT v;
			int op=checkDelegate(l,2,out v);
			// Op 0 replaces every handler, 1 adds v and 2 removes v. Any other code leaves
			// m_callBack unchanged, yet still reports success.
			if(op==0) self.m_callBack=v;
			else if(op==1) self.m_callBack+=v;
			else if(op==2) self.m_callBack-=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_callBackParam(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.callBackParam);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_callBackParam(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			System.Object v;
			// Reads slot 2 as System.Object, so any Lua value SLua can convert is accepted with no
			// type check.
			checkType(l,2,out v);
			self.callBackParam=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_uid(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uid);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_uid(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			System.UInt32 v;
			checkType(l,2,out v);
			self.uid=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_uType(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uType);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_uType(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.uType=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_isIdle(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isIdle);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_isIdle(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isIdle=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_isWalk(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isWalk);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_isWalk(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isWalk=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_isTurnto(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isTurnto);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_isTurnto(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isTurnto=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_pause(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pause);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_pause(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.pause=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_pausePoint(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pausePoint);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_pausePoint(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.pausePoint=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_avatar(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.avatar);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_avatar(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.avatar=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_animationMotion(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.animationMotion);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_animationMotion(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			CAnimationMotion v;
			checkType(l,2,out v);
			self.animationMotion=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_IsMoveStop(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsMoveStop);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_IsMoveStop(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsMoveStop=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_moveSpeed(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.moveSpeed);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_moveSpeed(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.moveSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_moveTarget(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.moveTarget);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_endPoint(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.endPoint);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_movePath(System.IntPtr l) {
		try {
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.movePath);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.PreserveAttribute]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"CMoveMotion");
		addMember(l,setMotionRun);
		addMember(l,setMovePath);
		addMember(l,Charge);
		addMember(l,BePushed);
		addMember(l,MoveComplete);
		addMember(l,setPause);
		addMember(l,setStay);
		addMember(l,setAngleDesireY);
		addMember(l,reset);
		addMember(l,dispose);
		addMember(l,onAwake);
		addMember(l,onUpdate);
		// A null getter makes m_callBack write-only, and a null setter, as for moveTarget,
		// endPoint and movePath below, makes a member read-only.
		addMember(l,"m_callBack",null,set_m_callBack,true);
		addMember(l,"callBackParam",get_callBackParam,set_callBackParam,true);
		addMember(l,"uid",get_uid,set_uid,true);
		addMember(l,"uType",get_uType,set_uType,true);
		addMember(l,"isIdle",get_isIdle,set_isIdle,true);
		addMember(l,"isWalk",get_isWalk,set_isWalk,true);
		addMember(l,"isTurnto",get_isTurnto,set_isTurnto,true);
		addMember(l,"pause",get_pause,set_pause,true);
		addMember(l,"pausePoint",get_pausePoint,set_pausePoint,true);
		addMember(l,"avatar",get_avatar,set_avatar,true);
		addMember(l,"animationMotion",get_animationMotion,set_animationMotion,true);
		addMember(l,"IsMoveStop",get_IsMoveStop,set_IsMoveStop,true);
		addMember(l,"moveSpeed",get_moveSpeed,set_moveSpeed,true);
		addMember(l,"moveTarget",get_moveTarget,null,true);
		addMember(l,"endPoint",get_endPoint,null,true);
		addMember(l,"movePath",get_movePath,null,true);
		// Passes the constructor wrapper so that calling CMoveMotion from Lua creates a new
		// instance.
		createTypeMetatable(l,constructor, typeof(CMoveMotion));
	}
}
