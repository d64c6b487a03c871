using System;

[UnityEngine.Scripting.PreserveAttribute]
public class Lua_CMoveMotion    : SLua.LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int constructor(System.IntPtr l) {
		// An exception from any step is turned into a Lua error by error(l,e), so it never crosses
		// back into native code.
		try {
			CMoveMotion o;
			o=new CMoveMotion();
			// The leading true tells the Lua side the call succeeded. The new object follows it,
			// which is why this returns 2.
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
			// Slot 1 is the receiver and arguments start at slot 2. checkSelf throws if slot 1
			// does not hold a CMoveMotion, and the catch turns that into a Lua error.
			CMoveMotion self=(CMoveMotion)checkSelf(l);
			UnityEngine.Vector3 a1;
			// The argument order is a Vector3, a float, then a bool. A script that passes them in
			// another order fails in checkType and never reaches setMotionRun.
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			self.setMotionRun(a1,a2,a3);
			// Methods with no return value still push true, so every successful call gives Lua at
			// least one result.
			pushValue(l,true);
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
			// Slot 2 must convert to a List of Vector3, followed by two floats. checkType throws
			// on a mismatch before setMovePath runs.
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
			// Charge and BePushed both take a Vector3 and two floats. How each uses them is
			// decided inside CMoveMotion.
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
			// MoveComplete is exposed, so a script can finish a move itself instead of waiting for
			// CMoveMotion to do it.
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
			// Only the bool goes across here. Any pause position has to be set separately through
			// the pausePoint property.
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
			// This takes a full Vector3. Which component is used is up to setAngleDesireY.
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
			// dispose is an ordinary method call. After it, the Lua handle still refers to the
			// same object, so later calls on it reach whatever state dispose left.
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
			// onAwake and onUpdate are exposed so Lua can drive the lifecycle. Nothing in this
			// binding calls them by itself.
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
			// checkDelegate reports how the Lua side wrote the field. Op 0 replaces the callback,
			// 1 adds the handler and 2 removes it. Any other value leaves m_callBack as it was,
			// but the call still reports success.
			int op=checkDelegate(l,2,out v);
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
			// Getters return two values: the success flag, then the field.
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
			// callBackParam takes any object, so a script can store any Lua value here.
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
			// uid is a UInt32, so the Lua number in slot 2 must convert to that type or checkType
			// throws.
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
			// uType is an Int32, and checkType throws if the argument cannot be converted to it.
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
			// These flags are written straight to the fields. The binding does nothing to keep
			// isIdle, isWalk and isTurnto consistent with each other.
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
			// Assigning pause here sets the field directly and does not go through setPause.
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
			// avatar may be assigned whatever GameObject the script passes, and nothing here
			// checks it.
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
			// The animationMotion reference is replaced as given.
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
			// IsMoveStop is exposed with both a getter and a setter, so scripts can read it and
			// also overwrite it directly.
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
			// moveSpeed is written as given. The binding applies no range check, so zero or
			// negative speeds reach CMoveMotion unchanged.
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
			// movePath goes to Lua through pushValue. Whether Lua gets the live list or a copy
			// depends on SLua's conversion.
			pushValue(l,self.movePath);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.PreserveAttribute]
	static public void reg(System.IntPtr l) {
		// reg must open the type table before members are added and close it with
		// createTypeMetatable last. Members added after that call would not be part of the type.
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
		// m_callBack is registered with a null getter, so Lua can assign the callback but cannot
		// read it back.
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
		// moveTarget, endPoint and movePath get no setter, so Lua can only read them. A script
		// changes them through setMotionRun, setMovePath, Charge or BePushed.
		addMember(l,"moveTarget",get_moveTarget,null,true);
		addMember(l,"endPoint",get_endPoint,null,true);
		addMember(l,"movePath",get_movePath,null,true);
		// constructor is passed here, so Lua can create a new CMoveMotion by calling the type.
		createTypeMetatable(l,constructor, typeof(CMoveMotion));
	}
}
