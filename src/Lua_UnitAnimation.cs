using UnityEngine;
using UnityEngine.Scripting;
using SLua;
using System.Collections.Generic;
/// <summary>
/// Binding that exposes UnitAnimation to Lua. Every callback returns a count of values pushed: a
/// leading true marks success, followed by any result, and a caught exception goes through error()
/// instead, so no C# exception crosses into the Lua runtime.
/// </summary>
[Preserve]
public class Lua_UnitAnimation : LuaObject
{
    public Lua_UnitAnimation() {}

    /// <summary>
    /// Constructor arguments start at stack index 2 because index 1 holds the type table the call
    /// was made on. Lua supplies (name string, float, uint) in that order, matching
    /// UnitAnimation(a1, a2, a3).
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(System.IntPtr l)
    {
        try
        {
            UnitAnimation o;
            string a1;
            checkType(l, 2, out a1);
            System.Single a2;
            checkType(l, 3, out a2);
            System.UInt32 a3;
            checkType(l, 4, out a3);
            // A single constructor overload is bound, so any other argument shape fails in
            // checkType and reaches the catch block rather than choosing another overload.
            o=new UnitAnimation(a1,a2,a3);
            pushValue(l,true);
            pushValue(l,o);
            // Two values are returned: the success flag and the new instance.
            return 2;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int setClipLength(System.IntPtr l)
    {
        try
        {
            // checkSelf reads stack index 1, so Lua must call this with colon syntax
            // (obj:setClipLength(x)); otherwise the argument lands in the self slot and the cast
            // or check fails.
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            System.Single a1;
            checkType(l,2,out a1);
            self.setClipLength(a1);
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
            // setLoopTime takes no arguments here; the loop count is written through the loopTime
            // property instead.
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
            // The return value is pushed unchanged, so a missing event reaches Lua as whatever
            // getClipEvent returns for it, with the success flag still true.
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
    /// <summary>
    /// ClearClipEvent and clearClipEvent are separate C# methods that differ only in case. Lua keys
    /// are case-sensitive, so both are registered and each calls its own method.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int ClearClipEvent(System.IntPtr l)
    {
        try
        {
            UnitAnimation self=(UnitAnimation)checkSelf(l);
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
            // Arguments are read from indices 2 through 5 as (string, string, float, string),
            // matching addClipEvent's parameter order. Swapping the two leading strings in Lua
            // would not be caught, because both have the same type.
            UnitAnimation self=(UnitAnimation)checkSelf(l);
            string a1;
            checkType(l,2,out a1);
            string a2;
            checkType(l,3,out a2);
            System.Single a3;
            checkType(l,4,out a3);
            string a4;
            checkType(l,5,out a4);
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
            // Events are identified by a string key; the success flag is pushed whether or not an
            // event matched.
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
            // update takes no time argument, so whatever time step it uses comes from the C# side
            // and not from the script.
            UnitAnimation self=(UnitAnimation)checkSelf(l);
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
            self.reset();
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
    }
    /// <summary>
    /// The lowercase crossMode and the uppercase CrossMode are separate members and are bound as
    /// two distinct Lua fields.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_crossMode(System.IntPtr l)
    {
        try
        {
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
            // WrapMode goes to Lua as its integer value, so scripts compare against numbers and
            // not names.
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
            // checkEnum converts the Lua number back to WrapMode. The set of values it accepts
            // depends on checkEnum, and this code does no range check of its own.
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
            // loopTime is read as an int even though the constructor's third argument is a uint,
            // so negative values from Lua reach this field unchecked.
            int v;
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
            // m_uid is a uint, and conversion of negative or fractional Lua numbers is left to
            // checkType.
            uint v;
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
            // The list is pushed as an object, not copied into a Lua table, so changes a script
            // makes through it affect the same list UnitAnimation holds.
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
            // Assigning replaces the whole list reference; any reference a script fetched earlier
            // through get_m_lstClipEvent still points to the old list.
            List<CClipEvent> v;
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
        getTypeTable(l,"UnitAnimation");
        addMember(l,setClipLength);
        addMember(l,setLoopTime);
        addMember(l,getClipEvent);
        addMember(l,ClearClipEvent);
        addMember(l,addClipEvent);
        addMember(l,removeClipEvent);
        addMember(l,clearClipEvent);
        addMember(l,update);
        addMember(l,reset);
        // The final true registers these as instance members; each name string must match the
        // field name scripts use.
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
        // typeof(UnitAnimation) links the Lua metatable to the C# type, which is what lets
        // checkSelf and pushValue recognise instances of it.
        createTypeMetatable(l,constructor, typeof(UnitAnimation));
    }
}
