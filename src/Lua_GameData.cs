using SLua;
using System;
using UnityEngine.Scripting;

[Preserve]
public class Lua_GameData : LuaObject
{
    /// <summary>
    /// The callback attribute lets an ahead-of-time compiled build hand this static method to
    /// native Lua as a function pointer. Preserve stops the code stripper from removing it, because
    /// nothing in C# calls it directly. Any new wrapper needs both attributes.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l)
    {
        try
        {
            GameData o = new GameData();
            // Every wrapper pushes true first as a success flag, then any result. The returned
            // count must match the number of values pushed, here two: the flag and the new object.
            // If the count and the pushes disagree, the script sees the wrong values.
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            // The exception is handed to SLua's error path rather than allowed to cross into
            // native Lua code, where it could not be caught. The same rule applies in every
            // wrapper below.
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Init(IntPtr l)
    {
        try
        {
            // Index 1 holds the object the method was called on, so scripts must use colon syntax,
            // as in data:Init(fn). If the call is made with a dot, argument 1 is not the object
            // and the check fails.
            GameData self = (GameData)checkSelf(l);
            EVENT_VOID a1;
            // The Lua argument at index 2 is converted into an EVENT_VOID delegate, so a script
            // passes a function here. A value that cannot be converted throws, and the catch below
            // reports it to the script.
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
            // The value is read as System.Object, so any Lua value is accepted as it stands.
            // Checks on its type, if any, are left to GameData.Save.
            checkType<System.Object>(l, 3, out a2);
            // Save returns nothing to the script, so only the success flag is pushed and the count
            // is 1.
            self.Save(a1, a2);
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
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetLocalValue(IntPtr l)
    {
        try
        {
            GameData self = (GameData)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            // The result is pushed as returned. Whatever GetLocalValue yields for a missing key
            // reaches the script unchanged after the true flag.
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
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int getInstance_s(IntPtr l)
    {
        try
        {
            // The name ends in _s to mark a static function. No self is checked, so scripts call
            // GameData.getInstance() with a dot.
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
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_key_bigVersion(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // The getter returns two values, the flag and the current static string. The setter
            // returns only the flag.
            pushValue(l, GameData.key_bigVersion);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_key_bigVersion(IntPtr l)
    {
        try
        {
            System.String v;
            // The new value must be at argument 2, as passed by SLua's property-set path. A value
            // that is not a string throws, and the error is reported to the script.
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
    [Preserve]
    static public void reg(IntPtr l)
    {
        // This opens the table that scripts see under the name "GameData". The name must match the
        // one the script layer looks up.
        getTypeTable(l, "GameData");
        addMember(l, Init);
        addMember(l, Save);
        addMember(l, Delete);
        addMember(l, GetLocalValue);
        addMember(l, GetSourceValue);
        // The registered name keeps the _s suffix, so scripts must use getInstance_s unless SLua
        // maps the name for them.
        addMember(l, getInstance_s);
        // The final false registers each key as a static property on the type table, not on
        // instances. Scripts therefore read and write these as GameData.key_x, and a write changes
        // the one shared static value for all callers.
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
        // The metatable is created only after every member is added, so all entries above must
        // stay between getTypeTable and this call. The constructor passed here is what runs when a
        // script calls GameData() as a function.
        createTypeMetatable(l, constructor, typeof(GameData));
    }
}
