/// <summary>
/// Preserve keeps these static entry points from being stripped, because they are reached only
/// through Lua registration, not from C# code.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_J8SDKInterface : SLua.LuaObject 
{ 
    /// <summary>
    /// The MonoPInvokeCallback attribute lets this static method be passed to native Lua as a C
    /// function pointer under AOT compilation.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int GetPlatformID(System.IntPtr l)
    {
        try
        {
            // checkSelf reads the receiver from Lua stack slot 1, so Lua must use colon syntax,
            // e.g. J8SDKInterface.Instance:GetPlatformID().
            J8SDKInterface self = (J8SDKInterface)checkSelf(l);
            var ret = self.GetPlatformID();
            // Each wrapper pushes true first; the Lua side treats it as a success flag followed by
            // the return values.
            pushValue(l, true);
            pushValue(l, ret);
            // Two values: the success flag plus the result.
            return 2;
        }
        catch (System.Exception e)
        {
            // Any exception, including a bad cast of self, is turned into a Lua error rather than
            // crossing into native code.
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int GetChannelID(System.IntPtr l)
    {
        try
        {
            J8SDKInterface self = (J8SDKInterface)checkSelf(l);
            var ret = self.GetChannelID();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int Init(System.IntPtr l)
    {
        try
        {
            J8SDKInterface self = (J8SDKInterface)checkSelf(l);
            self.Init();
            pushValue(l, true);
            // A void method returns only the success flag.
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int Login(System.IntPtr l)
    {
        try
        {
            J8SDKInterface self = (J8SDKInterface)checkSelf(l);
            self.Login();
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
    static public int Logout(System.IntPtr l)
    {
        try
        {
            J8SDKInterface self = (J8SDKInterface)checkSelf(l);
            self.Logout();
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
    static public int CreateRole(System.IntPtr l)
    {
        try
        {
            J8SDKInterface self = (J8SDKInterface)checkSelf(l);
            J8ExtraGameData roleData;
            // Argument slot 2 must be a J8ExtraGameData; otherwise checkType throws and the error
            // is reported through error().
            checkType<J8ExtraGameData>(l, 2, out roleData);
            self.CreateRole(roleData);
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
    static public int UpdatePlayerInfo(System.IntPtr l)
    {
        try
        {
            J8SDKInterface self = (J8SDKInterface)checkSelf(l);
            J8ExtraGameData roleData;
            checkType<J8ExtraGameData>(l, 2, out roleData);
            self.UpdatePlayerInfo(roleData);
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
    static public int UpdateLevel(System.IntPtr l)
    {
        try
        {
            J8SDKInterface self = (J8SDKInterface)checkSelf(l);
            J8ExtraGameData roleData;
            checkType<J8ExtraGameData>(l, 2, out roleData);
            self.UpdateLevel(roleData);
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
    static public int Pay(System.IntPtr l)
    {
        try
        {
            J8SDKInterface self = (J8SDKInterface)checkSelf(l);
            J8Params payData;
            // Slot 2 must be a J8Params, usually built with J8Params.New from Lua.
            checkType<J8Params>(l, 2, out payData);
            self.Pay(payData);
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
    static public int QuitApplication(System.IntPtr l)
    {
        try
        {
            J8SDKInterface self = (J8SDKInterface)checkSelf(l);
            self.QuitApplication();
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
    static public int GetSDKPlatformType(System.IntPtr l)
    {
        try
        {
            J8SDKInterface self = (J8SDKInterface)checkSelf(l);
            var ret = self.GetSDKPlatformType();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_Instance(System.IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Boxed as object so the pushed value keeps the runtime subclass; Lua gets the Android
            // or default instance chosen by the platform check.
            pushValue(l, (object)J8SDKInterface.Instance);
            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    static public void reg(System.IntPtr l) 
    {
        // Member names registered below are what Lua scripts call; renaming a C# wrapper changes
        // nothing, but changing these tables breaks scripts.
        SLua.LuaObject.getTypeTable(l, "J8SDKInterface");
        addMember(l, GetPlatformID);
        addMember(l, GetChannelID);
        addMember(l, Init);
        addMember(l, Login);
        addMember(l, Logout);
        addMember(l, CreateRole);
        addMember(l, UpdatePlayerInfo);
        addMember(l, UpdateLevel);
        addMember(l, Pay);
        addMember(l, QuitApplication);
        addMember(l, GetSDKPlatformType);
        // Read-only static property: getter only, no setter; false marks it as not per-instance.
        addMember(l, "Instance", get_Instance, null, false);
        // No constructor is passed, so Lua cannot instantiate the base type and must use Instance.
        createTypeMetatable(l, null, typeof(J8SDKInterface));
    }
} 
