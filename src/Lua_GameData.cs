/*
 * Exposes the GameData class to Lua scripts through the SLua binding layer. Each static method is
 * a native callback that reads its arguments from the Lua stack at l. It forwards them either to a
 * GameData instance or to one of GameData's static string fields, then pushes a success flag
 * followed by any result. reg builds the "GameData" type table from these callbacks, and until it
 * has run against a Lua state none of them can be reached from script. Every callback catches
 * exceptions and hands them to error, so a failure is returned to Lua rather than thrown through
 * the native call.
 */
using SLua;
using System;
using UnityEngine.Scripting;

/// <summary>
/// [Preserve] on the class and on each member keeps Unity's managed code stripping from removing
/// this class and its callbacks.
/// </summary>
[Preserve]
public class Lua_GameData : LuaObject
{
    /// <summary>
    /// Lua-side constructor: it takes no arguments, builds a new GameData on each call and returns
    /// two values, true and then the object. MonoPInvokeCallback marks the method as a callback
    /// invoked from native Lua code, which ahead-of-time platforms need.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l)
    {
        try
        {
            GameData o = new GameData();
            // The leading true is the success flag that every callback here pushes before its
            // results. The returned int counts the values pushed, so 2 here means the flag plus
            // the object.
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            // error(l, e) turns the exception into the Lua-visible failure result, and its return
            // value becomes the callback's result count, so the exception never escapes into the
            // native caller.
            return error(l, e);
        }
    }
    /// <summary>
    /// Init wrapper: stack slot 1 holds the GameData receiver and slot 2 holds the callback, so a
    /// script call such as data:Init(fn) lines up. It returns only the success flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Init(IntPtr l)
    {
        try
        {
            GameData self = (GameData)checkSelf(l);
            EVENT_VOID a1;
            // checkDelegate converts the Lua value in slot 2 into an EVENT_VOID delegate. If it
            // throws, Init is never called and control goes to the catch below.
            checkDelegate(l, 2, out a1);
            self.Init(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Save wrapper: slot 2 must be a string key, and slot 3 is read as System.Object. Only the
    /// success flag is returned, and nothing from Save itself.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Save(IntPtr l)
    {
        try
        {
            GameData self = (GameData)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            System.Object a2;
            // checkType<System.Object> reads slot 3 without requiring any particular C# type, so
            // no type check on the value is done in this wrapper.
            checkType<System.Object>(l, 3, out a2);
            self.Save(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Delete wrapper: passes the string key from slot 2 to GameData.Delete and returns just the
    /// success flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Delete(IntPtr l)
    {
        try
        {
            GameData self = (GameData)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            self.Delete(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// GetLocalValue wrapper: reads the key from slot 2 and returns two values, true and then
    /// whatever GameData.GetLocalValue gives back for that key.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetLocalValue(IntPtr l)
    {
        try
        {
            GameData self = (GameData)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            var ret = self.GetLocalValue(a1);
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
    /// GetSourceValue wrapper with the same stack layout as GetLocalValue: the key is in slot 2,
    /// and the results are true and then the lookup value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetSourceValue(IntPtr l)
    {
        try
        {
            GameData self = (GameData)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            var ret = self.GetSourceValue(a1);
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
    /// Static accessor: no checkSelf is done, so it reads no receiver and no arguments. It returns
    /// true and then the result of GameData.getInstance().
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int getInstance_s(IntPtr l)
    {
        try
        {
            var ret = GameData.getInstance();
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
    /// Getter for the static string key_bigVersion. Like every get_key_ callback below, it reads
    /// nothing from the stack and returns true and then the field's current value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_bigVersion(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, GameData.key_bigVersion);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Setter for key_bigVersion. Like every set_key_ callback below, it reads the new string from
    /// slot 2, does not read slot 1, and returns only the flag. The field is static, so a new value
    /// is seen by every user of GameData, from C# and from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_bigVersion(IntPtr l)
    {
        try
        {
            System.String v;
            // If checkType throws here, the assignment below never runs, so the field keeps its
            // old value and the caller gets the error result.
            checkType(l, 2, out v);
            GameData.key_bigVersion = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_miniVersion(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, GameData.key_miniVersion);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_miniVersion(IntPtr l)
    {
        try
        {
            System.String v;
            checkType(l, 2, out v);
            GameData.key_miniVersion = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_auditVersion(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, GameData.key_auditVersion);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_auditVersion(IntPtr l)
    {
        try
        {
            System.String v;
            checkType(l, 2, out v);
            GameData.key_auditVersion = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_bundleVersionCode(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, GameData.key_bundleVersionCode);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_bundleVersionCode(IntPtr l)
    {
        try
        {
            System.String v;
            checkType(l, 2, out v);
            GameData.key_bundleVersionCode = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// The hotfix flag key is a System.String like the other keys, so scripts read and write it as
    /// text, not as a Lua boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_hotfix_flag(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, GameData.key_hotfix_flag);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_hotfix_flag(IntPtr l)
    {
        try
        {
            System.String v;
            checkType(l, 2, out v);
            GameData.key_hotfix_flag = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_packgeType(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, GameData.key_packgeType);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_packgeType(IntPtr l)
    {
        try
        {
            System.String v;
            checkType(l, 2, out v);
            GameData.key_packgeType = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_platformMacro(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, GameData.key_platformMacro);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_platformMacro(IntPtr l)
    {
        try
        {
            System.String v;
            checkType(l, 2, out v);
            GameData.key_platformMacro = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// key_subpackageIndex and key_subpackageTotal are strings as well, so any numeric use of them
    /// needs a conversion, either in Lua or in C#.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_subpackageIndex(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, GameData.key_subpackageIndex);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_subpackageIndex(IntPtr l)
    {
        try
        {
            System.String v;
            checkType(l, 2, out v);
            GameData.key_subpackageIndex = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_subpackageTotal(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, GameData.key_subpackageTotal);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_subpackageTotal(IntPtr l)
    {
        try
        {
            System.String v;
            checkType(l, 2, out v);
            GameData.key_subpackageTotal = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// The debug-log keys below use the same getter and setter pattern. Each callback touches only
    /// its own static field, so setting one key has no effect on another.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_debug_log_local(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, GameData.key_debug_log_local);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_debug_log_local(IntPtr l)
    {
        try
        {
            System.String v;
            checkType(l, 2, out v);
            GameData.key_debug_log_local = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_debug_log_https(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, GameData.key_debug_log_https);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_debug_log_https(IntPtr l)
    {
        try
        {
            System.String v;
            checkType(l, 2, out v);
            GameData.key_debug_log_https = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_external_test(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, GameData.key_external_test);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_external_test(IntPtr l)
    {
        try
        {
            System.String v;
            checkType(l, 2, out v);
            GameData.key_external_test = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// key_external_channel_id and key_internal_channel_id are separate fields with separate
    /// callback pairs. reg ties each pair to a Lua-visible name by the string passed there.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_external_channel_id(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, GameData.key_external_channel_id);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_external_channel_id(IntPtr l)
    {
        try
        {
            System.String v;
            checkType(l, 2, out v);
            GameData.key_external_channel_id = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_internal_channel_id(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, GameData.key_internal_channel_id);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_internal_channel_id(IntPtr l)
    {
        try
        {
            System.String v;
            checkType(l, 2, out v);
            GameData.key_internal_channel_id = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// reg builds the Lua-side "GameData" type on the state l. It must run before any script uses
    /// GameData, because the callbacks above are not reachable until then.
    /// </summary>
    [Preserve]
    static public void reg(IntPtr l)
    {
        // getTypeTable opens the table that every addMember call below fills, and
        // createTypeMetatable at the end completes it, so any new member has to be added between
        // these two calls.
        getTypeTable(l, "GameData");
        // Methods are added without an explicit name string, unlike the fields below. The receiver
        // check for instance methods happens inside each callback through checkSelf, not here.
        addMember(l, Init);
        addMember(l, Save);
        addMember(l, Delete);
        addMember(l, GetLocalValue);
        addMember(l, GetSourceValue);
        addMember(l, getInstance_s);
        // Each field is registered under a name string together with its getter and setter, and
        // the false marks it as not an instance member, matching static fields that are read and
        // written without a receiver. Changing a name string here changes what scripts must use,
        // even though the callbacks stay the same.
        addMember(l, "key_bigVersion", get_key_bigVersion, set_key_bigVersion, false);
        addMember(l, "key_miniVersion", get_key_miniVersion, set_key_miniVersion, false);
        addMember(l, "key_auditVersion", get_key_auditVersion, set_key_auditVersion, false);
        addMember(l, "key_bundleVersionCode", get_key_bundleVersionCode, set_key_bundleVersionCode, false);
        addMember(l, "key_hotfix_flag", get_key_hotfix_flag, set_key_hotfix_flag, false);
        addMember(l, "key_packgeType", get_key_packgeType, set_key_packgeType, false);
        addMember(l, "key_platformMacro", get_key_platformMacro, set_key_platformMacro, false);
        addMember(l, "key_subpackageIndex", get_key_subpackageIndex, set_key_subpackageIndex, false);
        addMember(l, "key_subpackageTotal", get_key_subpackageTotal, set_key_subpackageTotal, false);
        addMember(l, "key_debug_log_local", get_key_debug_log_local, set_key_debug_log_local, false);
        addMember(l, "key_debug_log_https", get_key_debug_log_https, set_key_debug_log_https, false);
        addMember(l, "key_external_test", get_key_external_test, set_key_external_test, false);
        addMember(l, "key_external_channel_id", get_key_external_channel_id, set_key_external_channel_id, false);
        addMember(l, "key_internal_channel_id", get_key_internal_channel_id, set_key_internal_channel_id, false);
        // Passes constructor as the handler for creating objects from Lua, and typeof(GameData) to
        // tie the table to the C# type. This call closes the registration, so it comes after every
        // addMember.
        createTypeMetatable(l, constructor, typeof(GameData));
    }
}
