using System;
using UnityEngine;
using SLua;
using UnityEngine.Scripting;


/// <summary>
/// Exposes CAnimationMotion to Lua. Every callback returns its count of pushed values, with a
/// leading true as the success flag, so Lua reads results from the second slot onward.
/// </summary>
[Preserve]
public class Lua_CAnimationMotion : LuaObject{
    /// <summary>
    /// The attribute lets IL2CPP builds hand this static method to native Lua as a callback, and
    /// Preserve stops stripping from removing it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
             var ret = new CAnimationMotion();
	         // The success flag must be pushed before the result, because Lua callers expect it
	         // first.
	         pushValue(l,true);
	         pushValue(l,ret);
	         return 2;
        }
        catch(Exception e) {
            // Exceptions must not cross into native Lua, so they are turned into a Lua error here.
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int getAnimation(IntPtr l) {
        try {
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
            // Argument 3 must be a Lua function, which is wrapped as an EVENT_ELEMENT delegate for
            // the play event callback.
            checkDelegate(l,3,out a2);
            self.play(a1,a2);
	        pushValue(l,true);
            // Play yields nothing, so only the success flag is returned.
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
            // The value must convert to UInt32, or checkType throws and error reports it to Lua.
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
		getTypeTable(l,"CAnimationMotion");
        addMember(l,getAnimation);
        addMember(l,getAnimationByIndex);
        addMember(l,getAnimationAll);
        addMember(l,play);
        // The uid property is read-write; passing null as the setter below makes those properties
        // read-only from Lua.
        addMember(l,"uid",get_uid,set_uid,true);
        addMember(l,"lstAniamtionCount",get_lstAniamtionCount,null,true);
        addMember(l,"CurrentAnimation",get_CurrentAnimation,null,true);
		// Must run last, after every member is added to the type table, so the metatable binds all
		// of them with the constructor.
		createTypeMetatable(l,constructor, typeof(CAnimationMotion));
	}
}
