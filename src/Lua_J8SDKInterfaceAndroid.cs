/// <summary>
/// Lua bindings for the Android implementation; its methods are reached from Lua as
/// J8SDKInterfaceAndroid.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_J8SDKInterfaceAndroid : SLua.LuaObject 
{ 
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int constructor(System.IntPtr l)
    {
        try
        {
            // Creates a new object that bypasses the Instance singleton; callbacks and state on it
            // are separate from the shared instance.
            J8SDKInterfaceAndroid o = new J8SDKInterfaceAndroid();
            pushValue(l, true);
            pushValue(l, (object)o);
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
            // The cast throws if the receiver is not an Android instance, for example the default
            // instance; the catch turns that into a Lua error.
            J8SDKInterfaceAndroid self = (J8SDKInterfaceAndroid)checkSelf(l);
            var ret = self.GetPlatformID();
            pushValue(l, true);
            pushValue(l, ret);
            // Success flag plus the platform ID.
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
            J8SDKInterfaceAndroid self = (J8SDKInterfaceAndroid)checkSelf(l);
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
            J8SDKInterfaceAndroid self = (J8SDKInterfaceAndroid)checkSelf(l);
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
            J8SDKInterfaceAndroid self = (J8SDKInterfaceAndroid)checkSelf(l);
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
            J8SDKInterfaceAndroid self = (J8SDKInterfaceAndroid)checkSelf(l);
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
            J8SDKInterfaceAndroid self = (J8SDKInterfaceAndroid)checkSelf(l);
            J8ExtraGameData roleData;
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
            J8SDKInterfaceAndroid self = (J8SDKInterfaceAndroid)checkSelf(l);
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
            J8SDKInterfaceAndroid self = (J8SDKInterfaceAndroid)checkSelf(l);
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
            J8SDKInterfaceAndroid self = (J8SDKInterfaceAndroid)checkSelf(l);
            J8Params payData;
            // Slot 2 must be a J8Params; a wrong type raises a Lua error before Pay is called.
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
            J8SDKInterfaceAndroid self = (J8SDKInterfaceAndroid)checkSelf(l);
            self.QuitApplication();
            // Only the success flag is returned; QuitApplication reports nothing back to Lua.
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
            J8SDKInterfaceAndroid self = (J8SDKInterfaceAndroid)checkSelf(l);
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
        SLua.LuaObject.getTypeTable(l, "J8SDKInterfaceAndroid");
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
        // The parent type is given so Lua method lookup falls back to the J8SDKInterface table;
        // the constructor makes the type callable from Lua.
        createTypeMetatable(l, constructor, typeof(J8SDKInterfaceAndroid), typeof(J8SDKInterface));
    }
} 
