using System;
using UnityEngine;
using SLua;



/// <summary>
/// Binds CamCtrl to Lua. Every wrapper follows one return convention: a true flag first, then any
/// result, and the int returned is the count of values pushed, so a getter returns 2 and a setter
/// or void call returns 1.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_CamCtrl : LuaObject
{
    /// <summary>
    /// Lua expects the receiver at stack slot 1 (colon call syntax), so the first real argument is
    /// read from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetDistance(IntPtr l)
    {
        // Any managed exception, including a wrong argument type raised by checkSelf or checkType,
        // is turned into a Lua error by error(l, e) rather than escaping across the native
        // callback boundary.
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            System.Single a1;
            // checkType fails rather than coercing when slot 2 is not a number, so a nil or
            // missing distance never reaches SetDistance.
            checkType(l, 2, out a1);
            self.SetDistance(a1);
            // Only the success flag is pushed, because SetDistance returns nothing to the script.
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
    static public int SetDistanceAvatar(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            System.Single a1;
            checkType(l, 2, out a1);
            self.SetDistanceAvatar(a1);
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
    static public int SetDistanceUpTarget(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            System.Single a1;
            checkType(l, 2, out a1);
            self.SetDistanceUpTarget(a1);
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
    static public int SetVisibleRange(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            System.Single a1;
            checkType(l, 2, out a1);
            self.SetVisibleRange(a1);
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
    static public int SetFieldOfView(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            System.Single a1;
            checkType(l, 2, out a1);
            self.SetFieldOfView(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// The member name is registered exactly as spelled here, so scripts must call SetClppingFar
    /// with this spelling.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetClppingFar(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            System.Single a1;
            checkType(l, 2, out a1);
            self.SetClppingFar(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Static members carry the _s suffix, which SLua registers as a static function, so scripts
    /// call it on the type table rather than on an instance.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int getInstance_s(IntPtr l)
    {
        try
        {
            // Whatever getInstance returns, including null, is passed to Lua unchanged after the
            // true flag.
            CamCtrl ret = CamCtrl.getInstance();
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
    static public int get_targetTransform(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.targetTransform);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_targetTransform(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            UnityEngine.Transform v;
            checkType<UnityEngine.Transform>(l, 2, out v);
            self.targetTransform = v;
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
    static public int get_m_distance(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_distance);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_distance(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.m_distance = v;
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
    static public int get_m_rotationX(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_rotationX);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_rotationX(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.m_rotationX = v;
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
    static public int get_g_instance(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, CamCtrl.g_instance);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// The static setter still reads its value from slot 2, because SLua calls property setters
    /// with the table in slot 1 and the new value in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_g_instance(IntPtr l)
    {
        try
        {
            CamCtrl v;
            // Assigning the shared static instance from script replaces it for every C# caller as
            // well.
            checkType<CamCtrl>(l, 2, out v);
            CamCtrl.g_instance = v;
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
    static public int get_shakeOrder(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.shakeOrder);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_shakeOrder(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            ShakeOrder v;
            // The generic checkType overload is used for non-primitive values such as ShakeOrder
            // and Transform.
            checkType<ShakeOrder>(l, 2, out v);
            self.shakeOrder = v;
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
    static public int get_IsFollow(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.IsFollow);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_IsFollow(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            self.IsFollow = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Registers every wrapper on the CamCtrl type table. The final boolean of each property
    /// addMember marks instance (true) or static (false) access, so g_instance is the only static
    /// property here.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "CamCtrl");
        addMember(l, SetDistance);
        addMember(l, SetDistanceAvatar);
        addMember(l, SetDistanceUpTarget);
        addMember(l, SetVisibleRange);
        addMember(l, SetFieldOfView);
        addMember(l, SetClppingFar);
        addMember(l, getInstance_s);
        addMember(l, "targetTransform", get_targetTransform, set_targetTransform, true);
        addMember(l, "m_distance", get_m_distance, set_m_distance, true);
        addMember(l, "m_rotationX", get_m_rotationX, set_m_rotationX, true);
        addMember(l, "g_instance", get_g_instance, set_g_instance, false);
        addMember(l, "shakeOrder", get_shakeOrder, set_shakeOrder, true);
        addMember(l, "IsFollow", get_IsFollow, set_IsFollow, true);
        // Declaring MonoBehaviour as the base lets scripts reach inherited members through the
        // parent metatable, which must already be registered.
        createTypeMetatable(l, null, typeof(CamCtrl), typeof(UnityEngine.MonoBehaviour));
    }
}
