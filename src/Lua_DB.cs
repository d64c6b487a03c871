/*
 * Lets Lua scripts use DB through SLua, the same way Lua_CamCtrl exposes CamCtrl. Each callback
 * reads arguments from the Lua stack, calls DB, pushes true as a success flag plus any result, and
 * returns how many values it pushed. Instance callbacks take the DB object from slot 1 with
 * checkSelf. Static ones, meaning the _s functions and the static field accessors, have no
 * receiver, so their arguments start at slot 1. reg builds the DB type table, registers the four
 * fields as static, and sets MonoBehaviour as the parent.
 */
using System;
using UnityEngine;
using SLua;



/// <summary>
/// Preserve keeps this binding in stripped builds, because it is reached only through delegates
/// passed to Lua in reg.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_DB : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int AddListener(IntPtr l)
    {
        try
        {
            // The receiver comes from slot 1. A value that is not a DB makes the cast throw, and
            // the catch reports it.
            DB self = (DB)checkSelf(l);
            // AddListener takes no arguments, so nothing past slot 1 is read. The return count is
            // just the flag.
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
            // This mirrors AddListener. Whether listeners are paired correctly is left to whatever
            // DB itself does.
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
        try
        {
            DB self = (DB)checkSelf(l);
            System.String a1;
            // The two strings come from slots 2 and 3 and are passed in that order as the first
            // and second arguments. Swapping them on the Lua side swaps them here.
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
        try
        {
            System.String a1;
            // This is a static method with no receiver, so the message is in slot 1 and the
            // integer in slot 2. For example, Log("x", 3) puts "x" in slot 1 and 3 in slot 2.
            checkType(l, 1, out a1);
            System.Int32 a2;
            // The Lua number is converted to Int32. If the value is not numeric, checkType throws
            // before DB.Log runs.
            checkType(l, 2, out a2);
            DB.Log(a1, a2);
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
    static public int LogWarning_s(IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            // This uses the same slot 1 and slot 2 layout as Log_s and forwards to DB.LogWarning.
            DB.LogWarning(a1, a2);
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
    static public int LogError_s(IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            // This uses the same slot 1 and slot 2 layout as Log_s and forwards to DB.LogError.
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
            // There is no receiver. The instance is pushed after the flag, so the count is 2.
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
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int FilterLogType_s(IntPtr l)
    {
        try
        {
            // This takes no arguments and returns only the flag; any effect happens inside DB.
            DB.FilterLogType();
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
    static public int EnableDebug_s(IntPtr l)
    {
        try
        {
            System.Boolean a1;
            // The single Boolean argument is in slot 1, because this static function has no
            // receiver.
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
            // The static value is pushed without reading the stack, so the getter works whatever
            // the caller passes.
            pushValue(l, DB.HTTP_COUNT_MAX);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_HTTP_COUNT_MAX(IntPtr l)
    {
        try
        {
            System.Int32 v;
            // The new value comes from slot 2 even though the field is static; slot 1 is never
            // read.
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
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_HTTP_INTERVAL(IntPtr l)
    {
        try
        {
            System.Int32 v;
            checkType(l, 2, out v);
            // The value is converted to Int32 and stored, with no range check in this binding.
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
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_IsActive(IntPtr l)
    {
        try
        {
            System.Boolean v;
            checkType(l, 2, out v);
            // The Lua value is converted to a Boolean before it replaces DB.IsActive.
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
            // The Lua value is converted to a Boolean before it replaces DB.IsActiveHttp.
            DB.IsActiveHttp = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l)
    {
        // This opens the DB type table. The addMember calls that follow fill it, and
        // createTypeMetatable finishes it.
        getTypeTable(l, "DB");
        addMember(l, AddListener);
        addMember(l, RemoveListener);
        addMember(l, SendLogByHttp);
        // The _s suffix in these names is what marks them as static functions when they are
        // registered by delegate.
        addMember(l, Log_s);
        addMember(l, LogWarning_s);
        addMember(l, LogError_s);
        addMember(l, getInstance_s);
        addMember(l, FilterLogType_s);
        addMember(l, EnableDebug_s);
        // False registers HTTP_COUNT_MAX and the three fields after it as static, which matches
        // their accessors skipping checkSelf.
        addMember(l, "HTTP_COUNT_MAX", get_HTTP_COUNT_MAX, set_HTTP_COUNT_MAX, false);
        addMember(l, "HTTP_INTERVAL", get_HTTP_INTERVAL, set_HTTP_INTERVAL, false);
        addMember(l, "IsActive", get_IsActive, set_IsActive, false);
        addMember(l, "IsActiveHttp", get_IsActiveHttp, set_IsActiveHttp, false);
        // No constructor callback is given. MonoBehaviour is named as the base type, so inherited
        // members resolve through the base type's table.
        createTypeMetatable(l, null, typeof(DB), typeof(UnityEngine.MonoBehaviour));
    }
}
