/// <summary>
/// Binding that lets Lua scripts drive UILoadProgress. Every wrapper pushes true first as a success
/// flag, then any result, and the return value counts the pushed values.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_UILoadProgress : SLua.LuaObject
{
    public Lua_UILoadProgress()
    {
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int updateProgress(System.IntPtr l)
    {
        try
        {
            // Argument 1 is the instance. A bad self or a non-number at index 2 throws and ends up
            // in error below.
            UILoadProgress self = (UILoadProgress)checkSelf(l);
            float a1;
            checkType(l, 2, out a1);
            self.updateProgress(a1);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            // A thrown exception is turned into a Lua error here instead of crossing the native
            // callback boundary.
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetInterval(System.IntPtr l)
    {
        try
        {
            UILoadProgress self = (UILoadProgress)checkSelf(l);
            float a1;
            checkType(l, 2, out a1);
            self.SetInterval(a1);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int ResetInterval(System.IntPtr l)
    {
        try
        {
            UILoadProgress self = (UILoadProgress)checkSelf(l);
            self.ResetInterval();
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_INTERVAL(System.IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // INTERVAL is read from the type, not an instance, so no self is checked and a change
            // is seen by every UILoadProgress.
            pushValue(l, UILoadProgress.INTERVAL);
            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_INTERVAL(System.IntPtr l)
    {
        try
        {
            // The new value is at stack index 2, because index 1 holds the type table.
            float v;
            checkType(l, 2, out v);
            UILoadProgress.INTERVAL = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_IsActive(System.IntPtr l)
    {
        try
        {
            UILoadProgress self = (UILoadProgress)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.IsActive);
            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_IsActive(System.IntPtr l)
    {
        try
        {
            UILoadProgress self = (UILoadProgress)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            self.IsActive = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    static public void reg(System.IntPtr l)
    {
        getTypeTable(l, "UILoadProgress");
        addMember(l, updateProgress);
        addMember(l, SetInterval);
        addMember(l, ResetInterval);
        // false marks INTERVAL as a static member of the type table, while true on IsActive binds
        // it to instances.
        addMember(l, "INTERVAL", get_INTERVAL, set_INTERVAL, false);
        addMember(l, "IsActive", get_IsActive, set_IsActive, true);
        // Registering MonoBehaviour as the parent lets scripts reach inherited members through
        // this type's metatable.
        createTypeMetatable(l, null, typeof(UILoadProgress), typeof(UnityEngine.MonoBehaviour));
    }
}
