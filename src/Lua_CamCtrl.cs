/*
 * Lets Lua scripts drive CamCtrl through SLua. Each static function here is a Lua C callback: it
 * reads its arguments from the Lua stack, calls the matching CamCtrl method, field or static, and
 * pushes the results back. Every callback first pushes true as a success flag, so it returns 1 for
 * calls and setters and 2 for getters and getInstance_s. Any exception goes to error(l, e) so it
 * does not unwind through native Lua code. reg connects the callbacks by filling the CamCtrl type
 * table and linking it under MonoBehaviour.
 */
using System;
using UnityEngine;
using SLua;



/// <summary>
/// Preserve keeps this class and its callbacks from being stripped out of builds. Nothing in C#
/// calls them directly; they are reached only through the delegates that reg hands to Lua.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_CamCtrl : LuaObject
{
    /// <summary>
    /// Under AOT builds such as IL2CPP, a static method passed to native code as a callback needs
    /// this attribute to be callable from the Lua C side.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetDistance(IntPtr l)
    {
        try
        {
            // checkSelf takes the object in stack slot 1, the receiver of a colon call, so the
            // first real argument sits in slot 2. A receiver of the wrong type makes the cast
            // throw, and the catch below reports it.
            CamCtrl self = (CamCtrl)checkSelf(l);
            System.Single a1;
            // checkType converts the Lua value in slot 2 to a float. A non-numeric argument throws
            // and ends up in the catch instead of reaching SetDistance.
            checkType(l, 2, out a1);
            self.SetDistance(a1);
            // True is pushed as the success flag. SetDistance returns nothing, so the count
            // returned is 1, the flag alone.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            // The exception is handed to Lua as an error here, rather than left to escape the
            // callback.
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
            // SetDistanceAvatar takes the same single float from slot 2 as SetDistance; only the
            // target method differs.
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
            // SetDistanceUpTarget uses the same slot-2 float pattern; an extra Lua argument in
            // slot 3 is never read.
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
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetClppingFar(IntPtr l)
    {
        try
        {
            CamCtrl self = (CamCtrl)checkSelf(l);
            System.Single a1;
            checkType(l, 2, out a1);
            // The method name SetClppingFar is used exactly as CamCtrl declares it. Lua must call
            // it by this spelling as well.
            self.SetClppingFar(a1);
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
            // There is no checkSelf because this is static. The result is pushed after the flag,
            // which gives a count of 2.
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
            // The Transform goes to Lua as a reference to the live object, not as a copy of its
            // values.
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
            // The new value comes from slot 2 because slot 1 holds the CamCtrl being assigned to.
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
            // m_distance is a plain field, so Lua reads and writes it directly. Nothing like
            // SetDistance runs in between.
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
            // The assignment goes straight to the field, with no conversion beyond the float check
            // in checkType.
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
            // This is a static field, so no object is taken from the stack before pushing.
            pushValue(l, CamCtrl.g_instance);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_g_instance(IntPtr l)
    {
        try
        {
            CamCtrl v;
            // Even for this static field, the value is read from slot 2, the same as for instance
            // setters; slot 1 is never read.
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
            // checkType<ShakeOrder> throws if the Lua value cannot be taken as a ShakeOrder,
            // leaving the field unchanged.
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
            // The Lua value is converted to a Boolean before it is stored in IsFollow.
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
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l)
    {
        // getTypeTable opens the table named CamCtrl on the Lua stack. Every addMember below adds
        // to it until createTypeMetatable closes it.
        getTypeTable(l, "CamCtrl");
        // Methods are registered by delegate alone, so their C# names decide the Lua names. This
        // includes the _s suffix that marks getInstance_s as static.
        addMember(l, SetDistance);
        addMember(l, SetDistanceAvatar);
        addMember(l, SetDistanceUpTarget);
        addMember(l, SetVisibleRange);
        addMember(l, SetFieldOfView);
        addMember(l, SetClppingFar);
        addMember(l, getInstance_s);
        // The last argument, true, registers targetTransform as a per-object property that reads
        // and writes the receiver in slot 1.
        addMember(l, "targetTransform", get_targetTransform, set_targetTransform, true);
        addMember(l, "m_distance", get_m_distance, set_m_distance, true);
        addMember(l, "m_rotationX", get_m_rotationX, set_m_rotationX, true);
        // False marks g_instance as static, which matches its accessors skipping checkSelf.
        addMember(l, "g_instance", get_g_instance, set_g_instance, false);
        addMember(l, "shakeOrder", get_shakeOrder, set_shakeOrder, true);
        addMember(l, "IsFollow", get_IsFollow, set_IsFollow, true);
        // Null is passed where a constructor callback would go. The MonoBehaviour base type lets
        // members CamCtrl inherits resolve through the base type's table.
        createTypeMetatable(l, null, typeof(CamCtrl), typeof(UnityEngine.MonoBehaviour));
    }
}
