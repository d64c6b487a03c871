/*
 * Gives Lua the nested CClipEvent.ClipSata type through SLua: a no-argument constructor, plus
 * get/set pairs for its uid and ParamSe fields. Each accessor reads the receiver from stack slot 1
 * and any new value from slot 2. It pushes true, plus the value for a getter, and hands exceptions
 * to error(l,e). reg names the type table with the dotted nested-type name.
 */
using SLua;
using System;
using UnityEngine.Scripting;

[Preserve]
public class Lua_CClipEvent_ClipSata : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l)
    {
        try
        {
            CClipEvent.ClipSata o;
            // The constructor takes no Lua arguments; both fields keep their defaults until Lua
            // sets them.
            o = new CClipEvent.ClipSata();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "CClipEvent.ClipSata");
		addMember(l,"uid",get_uid,set_uid,true);
		addMember(l,"ParamSe",get_ParamSe,set_ParamSe,true);
		// reg refers to the accessors defined below it, which works in C# because members are not
		// declared in order.
		createTypeMetatable(l,constructor, typeof(CClipEvent.ClipSata));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_uid(IntPtr l)
    {
        try
        {
            CClipEvent.ClipSata self=(CClipEvent.ClipSata)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.uid);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int set_uid(IntPtr l)
    {
        try
        {
            CClipEvent.ClipSata self=(CClipEvent.ClipSata)checkSelf(l);
            uint v;
            // The Lua number is converted to uint, so uid only holds values from 0 to
            // uint.MaxValue.
            checkType(l,2,out v);
            self.uid=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_ParamSe(IntPtr l)
    {
        try
        {
            CClipEvent.ClipSata self=(CClipEvent.ClipSata)checkSelf(l);
            pushValue(l,true);
            // The array reference is pushed; whether Lua receives a copy depends on how SLua
            // converts arrays.
            pushValue(l,self.ParamSe);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int set_ParamSe(IntPtr l)
    {
        try
        {
            CClipEvent.ClipSata self=(CClipEvent.ClipSata)checkSelf(l);
            string[] v;
            // checkArray builds a string[] from the Lua value in slot 2; if that fails, it throws
            // and the field stays as it was.
            checkArray(l,2,out v);
            self.ParamSe=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
}
