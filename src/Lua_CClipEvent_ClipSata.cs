using SLua;
using System;
using UnityEngine.Scripting;

/// <summary>
/// Binds CClipEvent.ClipSata for SLua scripts. [Preserve] keeps Unity's code stripping from
/// removing members that are reached only through the script registration.
/// </summary>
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
            o = new CClipEvent.ClipSata();
            // Every binding first pushes true as a success flag, so the count returned is always
            // one more than the real results: 2 here for flag plus object.
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch(Exception e)
        {
            // Exceptions must not cross the native Lua boundary; error reports them to the script
            // side instead.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "CClipEvent.ClipSata");
		addMember(l,"uid",get_uid,set_uid,true);
		addMember(l,"ParamSe",get_ParamSe,set_ParamSe,true);
		// The constructor is passed here, so scripts can create ClipSata instances directly.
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
            // Reads a Lua array into a string[] that then replaces the field; elements are not
            // merged with the previous value.
            checkArray(l,2,out v);
            self.ParamSe=v;
            pushValue(l,true);
            // A setter returns 1, only the success flag, with no value.
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
}
