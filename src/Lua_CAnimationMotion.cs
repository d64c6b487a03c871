/*
 * Exposes CAnimationMotion to Lua through SLua. Each static method reads the target object and its
 * arguments from the Lua stack, calls the matching member, and returns how many values it pushed.
 * Success is signalled by pushing true before any result, so Lua callers see a leading status
 * flag. Any exception is routed through error rather than escaping into native code. reg builds
 * the type table and metatable that scripts use to reach the class.
 */
using System;
using UnityEngine;
using SLua;
using UnityEngine.Scripting;


[Preserve]
public class Lua_CAnimationMotion : LuaObject{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
             var ret = new CAnimationMotion();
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
    static public int getAnimation(IntPtr l) {
        try {
            // Slot 1 holds the Lua-side object, so explicit arguments start at slot 2.
            CAnimationMotion self=(CAnimationMotion)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            var ret=self.getAnimation(a1);
	        pushValue(l,true);
	        pushValue(l,ret);
	        return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int getAnimationByIndex(IntPtr l) {
        try {
            CAnimationMotion self=(CAnimationMotion)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            // The integer from Lua is passed unchanged; no shift between Lua's 1-based indexing
            // and C# indexing is applied here.
            var ret=self.getAnimationByIndex(a1);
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
    static public int getAnimationAll(IntPtr l) {
        try {
            CAnimationMotion self=(CAnimationMotion)checkSelf(l);
            var ret=self.getAnimationAll();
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
    static public int play(IntPtr l) {
        try {
            CAnimationMotion self=(CAnimationMotion)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            EVENT_ELEMENT a2;
            // Slot 3 must be convertible to an EVENT_ELEMENT delegate, for example a Lua function.
            checkDelegate(l,3,out a2);
            self.play(a1,a2);
	        pushValue(l,true);
            // play returns nothing, so only the status flag is pushed and the count is 1.
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_uid(IntPtr l) {
        try {
            CAnimationMotion self=(CAnimationMotion)checkSelf(l);
            pushValue(l,true);
	        pushValue(l,self.uid);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_uid(IntPtr l) {
        try {
            CAnimationMotion self=(CAnimationMotion)checkSelf(l);
            System.UInt32 v;
            // The Lua value must pass the UInt32 check before it is assigned, so an invalid
            // argument raises an error and leaves uid unchanged.
            checkType(l,2,out v);
            self.uid=v;
	        pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_lstAniamtionCount(IntPtr l) {
        try {
            CAnimationMotion self=(CAnimationMotion)checkSelf(l);
            pushValue(l,true);
	        pushValue(l,self.lstAniamtionCount);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_CurrentAnimation(IntPtr l) {
        try {
            CAnimationMotion self=(CAnimationMotion)checkSelf(l);
            pushValue(l,true);
	        pushValue(l,self.CurrentAnimation);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
	[Preserve]
	static public void reg(IntPtr l) {
		// The members below are added to the table opened here, so this call must come before any
		// addMember call.
		getTypeTable(l,"CAnimationMotion");
        addMember(l,getAnimation);
        addMember(l,getAnimationByIndex);
        addMember(l,getAnimationAll);
        addMember(l,play);
        addMember(l,"uid",get_uid,set_uid,true);
        // A null setter leaves this property read-only from Lua; the trailing true marks it as an
        // instance member.
        addMember(l,"lstAniamtionCount",get_lstAniamtionCount,null,true);
        addMember(l,"CurrentAnimation",get_CurrentAnimation,null,true);
		// Registration ends here by attaching the constructor and binding the metatable to the CLR
		// type.
		createTypeMetatable(l,constructor, typeof(CAnimationMotion));
	}
}
