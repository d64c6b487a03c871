/// <summary>
/// Exposes J8SDKInterfaceDefault to Lua through SLua. Each wrapper recovers the object with
/// checkSelf, takes any argument from stack slot 2, calls the C# method and pushes true followed by
/// any return value, returning the number pushed. Exceptions go to SLua's error helper. reg
/// registers a constructor and names J8SDKInterface as the parent type. Like the Android binding,
/// it does not register the class's own static Instance, so Lua reaches the cached object only
/// through J8SDKInterface.Instance.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_J8SDKInterfaceDefault : SLua.LuaObject 
{ 
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int constructor(System.IntPtr l)
    {
        try
        {
            // Each call builds a new object, distinct from the cached one returned by
            // J8SDKInterface.Instance on non-Android platforms.
            J8SDKInterfaceDefault o = new J8SDKInterfaceDefault();
            pushValue(l, true);
            // The flag is pushed first, then the object, so 2 values are reported.
            pushValue(l, o);
            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int GetPlatformID(System.IntPtr l)
    {
        try
        {
            // An object of another J8SDKInterface subclass fails this cast; the exception is
            // caught below and reported to Lua.
            J8SDKInterfaceDefault self = (J8SDKInterfaceDefault)checkSelf(l);
            var ret = self.GetPlatformID();
            // true and then the result, counted together as 2.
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
    static public int GetChannelID(System.IntPtr l)
    {
        try
        {
            J8SDKInterfaceDefault self = (J8SDKInterfaceDefault)checkSelf(l);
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
            J8SDKInterfaceDefault self = (J8SDKInterfaceDefault)checkSelf(l);
            // Init has no result, so only the flag is pushed and 1 is returned.
            self.Init();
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
    static public int Login(System.IntPtr l)
    {
        try
        {
            J8SDKInterfaceDefault self = (J8SDKInterfaceDefault)checkSelf(l);
            // As with Init, only the flag is pushed.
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
            J8SDKInterfaceDefault self = (J8SDKInterfaceDefault)checkSelf(l);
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
            J8SDKInterfaceDefault self = (J8SDKInterfaceDefault)checkSelf(l);
            J8ExtraGameData roleData;
            // Slot 2 holds the role data because slot 1 holds the object the method is called on.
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
            J8SDKInterfaceDefault self = (J8SDKInterfaceDefault)checkSelf(l);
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
            J8SDKInterfaceDefault self = (J8SDKInterfaceDefault)checkSelf(l);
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
            J8SDKInterfaceDefault self = (J8SDKInterfaceDefault)checkSelf(l);
            J8Params payData;
            // Read from slot 2 in the same way as the role data in the wrappers above.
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
            J8SDKInterfaceDefault self = (J8SDKInterfaceDefault)checkSelf(l);
            // No value comes back, so the wrapper reports one pushed value.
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
            J8SDKInterfaceDefault self = (J8SDKInterfaceDefault)checkSelf(l);
            // The override returns a constant 0.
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

    [UnityEngine.Scripting.Preserve]
    static public void reg(System.IntPtr l) 
    {
        // The Lua-visible name of this type.
        SLua.LuaObject.getTypeTable(l, "J8SDKInterfaceDefault");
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
        // Supplies the constructor so Lua can create objects, and names J8SDKInterface as the
        // parent type.
        createTypeMetatable(l, constructor, typeof(J8SDKInterfaceDefault), typeof(J8SDKInterface));
    }
} 
