/*
 * Checks the Lua binding layer from both sides: every generated binder registered in BindCustom
 * must leave a table at its dotted global path, and scripts must reach statics, singletons,
 * fields, constructors, inherited members and delegate events. Each test starts the game with
 * TestGame.Start and runs Lua chunks through TestGame.RunLua. Values flow back either as returned
 * tables or through globals that a later chunk reads. Delegate callbacks are fired from C# to
 * prove the Lua function was really attached.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;
using Xunit;

public class BindingTests
{
    // The Lua name of each BindCustom entry: the class name without Lua_, underscores as dots.
    private static string LuaName(string binder)
    {
        string name = binder.Substring(4);
        if (name.StartsWith("System_Collections_Generic_"))
        {
            return "System.Collections.Generic." + name.Substring(27).Replace("_1_", "_").Replace("_2_", "_");
        }
        return name.Replace('_', '.');
    }

    [Fact]
    public void EveryBindCustomEntryHasItsTypeTable()
    {
        TestGame.Start();
        List<string> names = new List<string>();
        // Each registration delegate is declared on its binder class, so the declaring type's name
        // is where the Lua name comes from.
        foreach (Action<IntPtr> reg in BindCustom.GetBindList())
        {
            names.Add(LuaName(reg.Method.DeclaringType.Name));
        }
        // Pins the exact number of binders, so adding or removing a BindCustom entry changes this
        // count.
        Assert.Equal(128, names.Count);
        // Walks the dotted name from _G one part at a time. "v and v[part]" keeps a nil, so a
        // missing segment stops the walk, and the function is true only when the final value is a
        // table.
        LuaFunction missing = (LuaFunction)TestGame.RunLua("t_tables", @"
            return function(name)
                local v = _G
                for part in name:gmatch('[^%.]+') do v = v and v[part] end
                return type(v) == 'table'
            end");
        foreach (string name in names)
        {
            Assert.True((bool)missing.call(name), name + " has no type table");
        }
    }

    [Fact]
    public void ScriptReachesStaticsInstancesPropertiesConstructorsAndDelegates()
    {
        TestGame.Start();
        // Each line of the chunk exercises one path: a static call, a singleton instance method, a
        // Unity object property, a constructor with field writes, a static property set, and a
        // frame-delayed callback with an argument.
        LuaTable r = (LuaTable)TestGame.RunLua("t_reach", @"
            local r = {}
            r.md5 = StringMD5.strToMD5('abc')
            r.big = GameData.getInstance():GetLocalValue(GameData.key_bigVersion)
            r.cam = CCamera.getInstance().mainCamera
            local d = CAvatarData()
            d.uid = 4294967295
            d.assetName = '角色'
            d.posX = 1.5
            r.uid, r.asset, r.posX = d.uid, d.assetName, d.posX
            r.data = d
            DB.IsActive = true
            TimeManager.RunAfterFrame(2, function(arg) T_frame_arg = arg end, 'later')
            return r");
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", r["md5"]);
        Assert.Equal("1", r["big"]);
        Assert.Same(CCamera.getInstance().mainCamera, r["cam"]);
        // 4294967295 is the largest uint, so this checks that the uid field keeps its full value
        // crossing into Lua and back.
        Assert.Equal(4294967295L, Convert.ToInt64(r["uid"]));
        Assert.Equal("角色", r["asset"]);
        CAvatarData data = (CAvatarData)r["data"];
        Assert.Equal(4294967295u, data.uid);
        Assert.Equal(1.5f, data.posX);
        Assert.True(DB.IsActive);
        // RunAfterFrame was given 2 frames, so four frames leave room for the callback to have run
        // and set the global T_frame_arg.
        TestGame.Frames(4);
        Assert.Equal("later", ((LuaFunction)TestGame.RunLua("t_reach_get", "return function() return T_frame_arg end")).call());
    }

    [Fact]
    public void RulesOfTheBridge()
    {
        TestGame.Start();
        EfxOrder order = new EfxOrder();
        // The chunk checks several rules. No "_s" suffixed static alias exists. A wrong argument
        // type raises a Lua error. A 64-bit field keeps 9007199254740993, which is 2^53+1 and
        // which a double cannot hold exactly. Vectors can be passed as tables. Delegates are added
        // and removed with {'+=', f} and {'-=', f}. A base-class property is reachable on a
        // derived component.
        LuaTable r = (LuaTable)TestGame.RunLua("t_rules", @"
            local r = {}
            r.static_suffix = StringMD5.strToMD5_s == nil
            local ok, err = pcall(function() return StringMD5.strToMD5({}) end)
            r.err_ok, r.err = ok, err
            local p = J8Params()
            p.balance = 9007199254740993
            r.balance = p.balance
            r.v = CMathX.Direction({x=0,y=0,z=0}, {x=3,y=0,z=4})
            local count = 0
            local f = function(param) count = count + 1; T_count = count end
            r.add = function(o) o.callback = {'+=', f} end
            r.remove = function(o) o.callback = {'-=', f} end
            r.inherited = function(label) label.alpha = 0.25 return label.alpha end
            return r");
        Assert.True((bool)r["static_suffix"]);
        Assert.False((bool)r["err_ok"]);
        Assert.Contains("expected String", (string)r["err"]);
        Assert.Equal(9007199254740993L, Convert.ToInt64(r["balance"]));
        // Direction from (0,0,0) to (3,0,4) has length 5, so the normalized result is (0.6, 0,
        // 0.8).
        Vector3 dir = (Vector3)LuaObjectValue(r["v"]);
        Assert.Equal(0.6f, dir.x, 3);
        Assert.Equal(0.8f, dir.z, 3);
        ((LuaFunction)r["add"]).call(order);
        Assert.NotNull(order.callback);
        // Invokes the Lua function once through the delegate, proving it was really attached
        // before the remove call.
        order.callback(null);
        ((LuaFunction)r["remove"]).call(order);
        Assert.Null(order.callback);
        UILabel label = new GameObject("t_label").AddComponent<UILabel>();
        // alpha is reached from Lua on a UILabel instance, and the same value must be seen on the
        // C# side.
        Assert.Equal(0.25, Convert.ToDouble(((LuaFunction)r["inherited"]).call(label)), 3);
        Assert.Equal(0.25f, label.alpha, 3);
    }

    /// <summary>
    /// The vector comes back to C# as a table with x, y and z keys, so it is rebuilt here component
    /// by component.
    /// </summary>
    private static object LuaObjectValue(object v)
    {
        LuaTable t = (LuaTable)v;
        return new Vector3(Convert.ToSingle(t["x"]), Convert.ToSingle(t["y"]), Convert.ToSingle(t["z"]));
    }
}
