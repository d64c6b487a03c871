using System;
using UnityEngine;
using SLua;



/// <summary>
/// Binds the DB logger to Lua with the same true-flag-first return convention as the camera
/// bindings.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_DB : LuaObject
{
    /// <summary>
    /// AddListener and RemoveListener take no script arguments, and only slot 1 (the instance) is
    /// checked.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int AddListener(IntPtr l)
    {
        try
        {
            DB self = (DB)checkSelf(l);
            self.AddListener();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int RemoveListener(IntPtr l)
    {
        try
        {
            DB self = (DB)checkSelf(l);
            self.RemoveListener();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SendLogByHttp(IntPtr l)
    {
        // Both strings are read before SendLogByHttp runs, so a wrong type in either slot raises a
        // Lua error before any send happens.
        try
        {
            DB self = (DB)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            System.String a2;
            checkType(l, 3, out a2);
            self.SendLogByHttp(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int Log_s(IntPtr l)
    {
        // Static call, so there is no self. The message is read from slot 1 and the integer from
        // slot 2, and both are required to match their types.
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            // The integer is passed straight through with no range check here, so any bounds on it
            // are left to DB.Log.
            DB.Log(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Uses the same argument layout as Log_s: the message in slot 1 and an integer in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int LogWarning_s(IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            DB.LogWarning(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Uses the same argument layout as Log_s, routed to DB.LogError.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int LogError_s(IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            DB.LogError(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int getInstance_s(IntPtr l)
    {
        try
        {
            DB ret = DB.getInstance();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Takes no arguments, so whatever is on the Lua stack is ignored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int FilterLogType_s(IntPtr l)
    {
        try
        {
            DB.FilterLogType();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// The flag comes from slot 1 because this is a static function call, unlike the property
    /// setters below, which read slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int EnableDebug_s(IntPtr l)
    {
        try
        {
            System.Boolean a1;
            checkType(l, 1, out a1);
            DB.EnableDebug(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_HTTP_COUNT_MAX(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, DB.HTTP_COUNT_MAX);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// A script can change this static limit at runtime. The value is stored without validation, so
    /// zero or negative values reach DB as written.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_HTTP_COUNT_MAX(IntPtr l)
    {
        try
        {
            System.Int32 v;
            checkType(l, 2, out v);
            DB.HTTP_COUNT_MAX = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_HTTP_INTERVAL(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, DB.HTTP_INTERVAL);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Stored without validation, the same as HTTP_COUNT_MAX.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_HTTP_INTERVAL(IntPtr l)
    {
        try
        {
            System.Int32 v;
            checkType(l, 2, out v);
            DB.HTTP_INTERVAL = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_IsActive(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, DB.IsActive);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Writes a static flag, so the change applies across the whole process rather than to one DB
    /// instance.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_IsActive(IntPtr l)
    {
        try
        {
            System.Boolean v;
            checkType(l, 2, out v);
            DB.IsActive = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_IsActiveHttp(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, DB.IsActiveHttp);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_IsActiveHttp(IntPtr l)
    {
        try
        {
            System.Boolean v;
            checkType(l, 2, out v);
            DB.IsActiveHttp = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Registers the DB functions and static properties. All four properties pass false, so they
    /// are static and read from the type table.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "DB");
        addMember(l, AddListener);
        addMember(l, RemoveListener);
        addMember(l, SendLogByHttp);
        addMember(l, Log_s);
        addMember(l, LogWarning_s);
        addMember(l, LogError_s);
        addMember(l, getInstance_s);
        addMember(l, FilterLogType_s);
        addMember(l, EnableDebug_s);
        addMember(l, "HTTP_COUNT_MAX", get_HTTP_COUNT_MAX, set_HTTP_COUNT_MAX, false);
        addMember(l, "HTTP_INTERVAL", get_HTTP_INTERVAL, set_HTTP_INTERVAL, false);
        addMember(l, "IsActive", get_IsActive, set_IsActive, false);
        addMember(l, "IsActiveHttp", get_IsActiveHttp, set_IsActiveHttp, false);
        // Declares MonoBehaviour as the base type, so inherited members resolve through the parent
        // metatable.
        createTypeMetatable(l, null, typeof(DB), typeof(UnityEngine.MonoBehaviour));
    }
}
