/*
 * Gives Lua access to the CCamera MonoBehaviour through SLua: its static getInstance, and get/set
 * pairs for three Camera fields and seven GameObject fields. Every accessor reads the CCamera
 * receiver from stack slot 1 and reads any new value from slot 2. It pushes true, plus the field
 * value for a getter, and returns the count of values pushed. reg binds each pair under its field
 * name as an instance property. It passes no constructor and names MonoBehaviour as the parent
 * type, so Lua objects get inherited members through the metatable chain.
 */
using SLua;
using System;
using UnityEngine;
using UnityEngine.Scripting;

[Preserve]
public class Lua_CCamera : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int getInstance_s(IntPtr l) {
        try {
                // The result is declared as UnityEngine.Object, so it goes through the
                // Unity-object overload of pushValue instead of a CCamera-specific one.
                UnityEngine.Object ret = CCamera.getInstance();
                pushValue(l,true);
                pushValue(l,ret);
                // Two values: the success flag, then the instance or nil.
                return 2;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_uiRoot(IntPtr l) {
        try {
            // The cast throws InvalidCastException if slot 1 holds some other type; the catch
            // turns that into a Lua error.
            CCamera self=(CCamera)checkSelf(l);
            pushValue(l,true);
            // The field is read at call time, so Lua sees the current reference on each access,
            // not a cached one.
            pushValue(l,self.uiRoot);
            return 2;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_uiRoot(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            UnityEngine.GameObject v;
            // checkType converts the Lua value in slot 2 to a GameObject and throws if it can't,
            // so the field is not assigned on bad input.
            checkType(l,2,out v);
            self.uiRoot=v;
            pushValue(l,true);
            // Setters push only the success flag.
            return 1;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_mainCamera(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.mainCamera);
            return 2;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_mainCamera(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            UnityEngine.Camera v;
            // This field is typed as a Camera, so Lua must pass a Camera component, not the
            // GameObject that holds it.
            checkType(l,2,out v);
            self.mainCamera=v;
            pushValue(l,true);
            return 1;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_headCamera(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.headCamera);
            return 2;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_headCamera(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            UnityEngine.Camera v;
            // Same Camera check as mainCamera; a GameObject here fails the conversion.
            checkType(l,2,out v);
            self.headCamera=v;
            pushValue(l,true);
            return 1;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_uiCamera(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.uiCamera);
            return 2;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_uiCamera(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            UnityEngine.Camera v;
            // uiCamera also takes a Camera component.
            checkType(l,2,out v);
            self.uiCamera=v;
            pushValue(l,true);
            return 1;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_mLight(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.mLight);
            return 2;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_mLight(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            UnityEngine.GameObject v;
            // mLight is typed as a GameObject, not a Light component, so Lua passes the object
            // that carries the light.
            checkType(l,2,out v);
            self.mLight=v;
            pushValue(l,true);
            return 1;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_uiGame(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.uiGame);
            return 2;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_uiGame(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            // The assignment changes only the field on this CCamera; nothing here re-parents or
            // activates the object.
            self.uiGame=v;
            pushValue(l,true);
            return 1;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_uiMain(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.uiMain);
            return 2;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_uiMain(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            // Like the other GameObject setters, this stores the reference and does nothing else.
            self.uiMain=v;
            pushValue(l,true);
            return 1;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_uiAlert(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.uiAlert);
            return 2;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_uiAlert(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            // A value that fails the type check leaves the existing reference in place.
            self.uiAlert=v;
            pushValue(l,true);
            return 1;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_uiFloat(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.uiFloat);
            return 2;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_uiFloat(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            // Same GameObject conversion as the other UI-layer setters.
            self.uiFloat=v;
            pushValue(l,true);
            return 1;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_uiMask(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.uiMask);
            return 2;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_uiMask(IntPtr l) {
        try {
            CCamera self=(CCamera)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            // uiMask is the last field bound here; its setter follows the same
            // read-check-assign-flag sequence.
            self.uiMask=v;
            pushValue(l,true);
            return 1;
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        // Selects or creates the "CCamera" type table; every addMember below writes into it, so
        // this call must come first.
        getTypeTable(l, "CCamera");
		// The static getter is bound under the explicit name "getInstance", without the _s suffix
		// of the C# method.
		addMember(l,"getInstance",getInstance_s);
		// The true flag binds each property as an instance member, so Lua reads it through a
		// CCamera value.
		addMember(l,"uiRoot",get_uiRoot,set_uiRoot,true);
		addMember(l,"mainCamera",get_mainCamera,set_mainCamera,true);
		addMember(l,"headCamera",get_headCamera,set_headCamera,true);
		addMember(l,"uiCamera",get_uiCamera,set_uiCamera,true);
		addMember(l,"mLight",get_mLight,set_mLight,true);
		addMember(l,"uiGame",get_uiGame,set_uiGame,true);
		addMember(l,"uiMain",get_uiMain,set_uiMain,true);
		addMember(l,"uiAlert",get_uiAlert,set_uiAlert,true);
		addMember(l,"uiFloat",get_uiFloat,set_uiFloat,true);
		addMember(l,"uiMask",get_uiMask,set_uiMask,true);
		// A null constructor means Lua cannot construct CCamera through this binding. The
		// MonoBehaviour parent lets inherited members resolve through the parent metatable.
		createTypeMetatable(l,null, typeof(CCamera),typeof(UnityEngine.MonoBehaviour));
    }
}
