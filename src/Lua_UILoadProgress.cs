/// <summary>
/// Exposes UILoadProgress to Lua through SLua. Each static wrapper reads the target object and its
/// typed arguments from the Lua stack by position, calls or reads the C# member, and pushes results
/// back. Every wrapper first pushes true as a success flag, so getters return two values (the flag
/// and the value) while methods and setters return one. Any exception is turned into a Lua error by
/// error(). reg opens the UILoadProgress type table, adds these functions and properties, then
/// builds the metatable with MonoBehaviour as the parent type.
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
            UILoadProgress self = (UILoadProgress)checkSelf(l);
            float a1;
            // Index 1 holds the object itself, so the first real argument is read from index 2.
            checkType(l, 2, out a1);
            self.updateProgress(a1);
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
            // ResetInterval takes no arguments, so only the object at index 1 is checked.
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
            // INTERVAL is static, so no object is checked and nothing is read before pushing the
            // flag.
            pushValue(l, true);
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
            float v;
            // The static setter also reads its value from index 2, the same slot the instance
            // setters use.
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
        // The final flag is false for the static INTERVAL and true for the instance IsActive on
        // the next line.
        addMember(l, "INTERVAL", get_INTERVAL, set_INTERVAL, false);
        addMember(l, "IsActive", get_IsActive, set_IsActive, true);
        // This must come after every addMember call, because it finishes the table that
        // getTypeTable opened.
        createTypeMetatable(l, null, typeof(UILoadProgress), typeof(UnityEngine.MonoBehaviour));
    }
}
