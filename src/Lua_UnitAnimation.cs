/*
 * Exposes UnitAnimation to Lua scripts through SLua: each static wrapper takes the raw Lua state,
 * reads the target object and arguments off the Lua stack, calls the matching UnitAnimation
 * member, and pushes results back. Every wrapper follows one protocol: push true first, then any
 * return value, and return how many values were pushed; any exception is caught and handed to
 * error instead. reg ties it together by filling the "UnitAnimation" type table with these
 * wrappers, then building the metatable with constructor as the creation entry. reg must run
 * against a Lua state before scripts can use the type.
 */
using UnityEngine;
using UnityEngine.Scripting;
using SLua;
using System.Collections.Generic;
/// <summary>
/// Preserve keeps Unity's code stripping from removing this class, since nothing in C# calls these
/// wrappers directly; they are reached only through the delegates that reg registers.
/// </summary>
[Preserve]
public class Lua_UnitAnimation : LuaObject
{
    /// <summary>
    /// Every member below is static, so this instance constructor is never needed for the bindings
    /// to work.
    /// </summary>
    public Lua_UnitAnimation() {}

    /// <summary>
    /// MonoPInvokeCallback marks the static method as callable from native code, which
    /// ahead-of-time builds need for a C# method used as a Lua C function.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(System.IntPtr l)
    {
        try
        {
            // Arguments are read from stack index 2 onward: a string, a float and a uint, in that
            // order, passed straight to UnitAnimation's three-parameter constructor. A Lua call
            // with ("run", 1.5, 7) therefore builds UnitAnimation("run", 1.5f, 7).
            UnitAnimation o;
            string a1;
            checkType(l, 2, out a1);
            System.Single a2;
            checkType(l, 3, out a2);
            System.UInt32 a3;
            checkType(l, 4, out a3);
            o=new UnitAnimation(a1,a2,a3);
            // On success two values reach Lua: the status flag true, then the new object.
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(System.Exception e)
        {
            // Any failure, including a wrong argument type rejected by checkType, ends here: error
            // turns the exception into a Lua-side error result, so no C# exception crosses into
            // the Lua runtime.
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int setClipLength(System.IntPtr l)
    {
        try
        {
            // checkSelf reads the instance from stack index 1 (the receiver of a Lua method call
            // such as anim:setClipLength(x)); the cast throws if it is not a UnitAnimation, and
            // that lands in the catch below.
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            System.Single a1;
            checkType(l,2,out a1);
            self.setClipLength(a1);
            // Returning 1 hands back only the status flag, because setClipLength has no result to
            // pass on.
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int setLoopTime(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            // setLoopTime takes no arguments here, so nothing past the receiver is read from the
            // stack.
            self.setLoopTime();
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int getClipEvent(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            string a1;
            checkType(l,2,out a1);
            // The single string argument is passed through, and whatever getClipEvent returns is
            // pushed after the status flag, giving Lua two values.
            var ret=self.getClipEvent(a1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int ClearClipEvent(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            // Lua names are case-sensitive, so this capitalized ClearClipEvent and the lower-case
            // clearClipEvent further down are separate Lua members, each bound to its own C#
            // method.
            self.ClearClipEvent();
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int addClipEvent(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            string a1;
            checkType(l,2,out a1);
            string a2;
            checkType(l,3,out a2);
            System.Single a3;
            checkType(l,4,out a3);
            string a4;
            checkType(l,5,out a4);
            // Lua must pass the four arguments in this order: string, string, float, string (stack
            // indices 2 to 5); a mismatch at any position makes checkType throw before
            // addClipEvent runs.
            self.addClipEvent(a1,a2,a3,a4);
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int removeClipEvent(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            string a1;
            checkType(l,2,out a1);
            // Removal is keyed by the one string argument at index 2.
            self.removeClipEvent(a1);
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int clearClipEvent(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            self.clearClipEvent();
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int update(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            // update takes no arguments from Lua, so any time or frame progress comes from inside
            // UnitAnimation, not from the caller.
            self.update();
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int reset(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            // reset likewise takes no arguments and reports only the status flag.
            self.reset();
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_crossMode(System.IntPtr l)
    {
        try
        {
            // Property getters need only the receiver; they push true and then the current value,
            // so a Lua read gives two values on the stack.
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.crossMode);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_crossMode(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            string v;
            // Setters read the new value from index 2, because index 1 holds the receiver.
            checkType(l,2,out v);
            self.crossMode=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_m_fLength(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_fLength);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_m_fLength(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            float v;
            checkType(l,2,out v);
            self.m_fLength=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_m_fTimePlay(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_fTimePlay);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_m_fTimePlay(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            float v;
            checkType(l,2,out v);
            self.m_fTimePlay=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_wrapMode(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            pushValue(l,true);
            // The WrapMode enum crosses into Lua as its integer value, so Lua scripts see a
            // number, not a name.
            pushEnum(l,(int)self.wrapMode);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_wrapMode(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            WrapMode v;
            // checkEnum reads the value back from Lua and converts it into a WrapMode, matching
            // the integer form that get_wrapMode pushes.
            checkEnum(l,2,out v);
            self.wrapMode=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_isCrossMode(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.isCrossMode);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_isCrossMode(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            bool v;
            checkType(l,2,out v);
            self.isCrossMode=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_m_FadeFactor(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_FadeFactor);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_m_FadeFactor(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            float v;
            checkType(l,2,out v);
            self.m_FadeFactor=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_loopTime(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.loopTime);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_loopTime(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            int v;
            // loopTime is set as an int, so Lua must pass a value that checkType accepts as an
            // integer.
            checkType(l,2,out v);
            self.loopTime=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_m_uid(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_uid);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_m_uid(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            uint v;
            // m_uid is read as a uint, matching the third constructor argument's type.
            checkType(l,2,out v);
            self.m_uid=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_m_lstClipEvent(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            pushValue(l,true);
            // The List object itself is pushed to Lua, not converted into a Lua table here.
            pushValue(l,self.m_lstClipEvent);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_m_lstClipEvent(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            List<CClipEvent> v;
            // The setter requires a value that checkType accepts as List<CClipEvent> and replaces
            // the whole list reference, rather than adding to the existing one.
            checkType(l,2,out v);
            self.m_lstClipEvent=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_name(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.name);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_name(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            string v;
            checkType(l,2,out v);
            self.name=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_animationRatio(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            pushValue(l,true);
            // animationRatio has a getter wrapper only; reg registers it with a null setter.
            pushValue(l,self.animationRatio);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_IsPlaying(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            pushValue(l,true);
            // IsPlaying and IsOver are likewise getter-only and are exposed to Lua as read-only
            // properties.
            pushValue(l,self.IsPlaying);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_IsOver(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.IsOver);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_CrossMode(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.CrossMode);
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_CrossMode(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            string v;
            checkType(l,2,out v);
            // CrossMode is a separate Lua member from crossMode; each name reads and writes its
            // own UnitAnimation member.
            self.CrossMode=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(System.IntPtr l)
    {
        // getTypeTable opens the Lua table for the name "UnitAnimation"; every addMember call
        // below adds an entry to that table.
        getTypeTable(l,"UnitAnimation");
        // The method wrappers are registered without an explicit name, so each is exposed under
        // its own method name, with casing kept exactly.
        addMember(l,setClipLength);
        addMember(l,setLoopTime);
        addMember(l,getClipEvent);
        addMember(l,ClearClipEvent);
        addMember(l,addClipEvent);
        addMember(l,removeClipEvent);
        addMember(l,clearClipEvent);
        addMember(l,update);
        addMember(l,reset);
        // Each property is registered under the given Lua name with its getter and setter pair; a
        // null setter marks it as read-only from Lua.
        addMember(l,"crossMode",get_crossMode,set_crossMode,true);
        addMember(l,"m_fLength",get_m_fLength,set_m_fLength,true);
        addMember(l,"m_fTimePlay",get_m_fTimePlay,set_m_fTimePlay,true);
        addMember(l,"wrapMode",get_wrapMode,set_wrapMode,true);
        addMember(l,"isCrossMode",get_isCrossMode,set_isCrossMode,true);
        addMember(l,"m_FadeFactor",get_m_FadeFactor,set_m_FadeFactor,true);
        addMember(l,"loopTime",get_loopTime,set_loopTime,true);
        addMember(l,"m_uid",get_m_uid,set_m_uid,true);
        addMember(l,"m_lstClipEvent",get_m_lstClipEvent,set_m_lstClipEvent,true);
        addMember(l,"name",get_name,set_name,true);
        addMember(l,"animationRatio",get_animationRatio,null,true);
        addMember(l,"IsPlaying",get_IsPlaying,null,true);
        addMember(l,"IsOver",get_IsOver,null,true);
        addMember(l,"CrossMode",get_CrossMode,set_CrossMode,true);
        // This step must come last: it finishes the type table and sets constructor as the entry
        // Lua calls to create new UnitAnimation objects.
        createTypeMetatable(l,constructor, typeof(UnitAnimation));
    }
}
