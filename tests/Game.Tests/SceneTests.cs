/*
 * Drives scene switches, floor heights, nav ways and the GC interval through Lua calls into
 * CSceneManager, CAPathGrid and related singletons. SceneBundle writes a scene bundle whose scenes
 * all hold the same ground collider on the "Map" layer. LoadScene writes a bundle named after a
 * single scene, starts an async load from Lua and waits until IsLoading clears. It then returns
 * the progress values the Lua callback collected. The height and nav tests write map files after a
 * scene is loaded and only then call InitGrid, so the grids read the new files.
 */
using System.Collections.Generic;
using SLua;
using UnityEngine;
using Xunit;

public class SceneTests
{
    // A scene bundle whose scenes hold a 100x100 "Map" ground with its top at y 3.5.
    private static void SceneBundle(string bundle, params string[] scenes)
    {
        // The collider is centered at y 3 with height 1, so its top is 3 + 0.5 = 3.5, the fallback
        // floor height expected later.
        string ground = "[{\"name\":\"t_ground\",\"layer\":\"Map\",\"components\":[{\"type\":\"BoxCollider\",\"fields\":"
            + "{\"center\":{\"y\":3},\"size\":{\"x\":100,\"y\":1,\"z\":100}}}]}]";
        List<string> list = new List<string>();
        foreach (string s in scenes)
        {
            // Every scene name maps to the same one-object list.
            list.Add("\"" + s + "\":" + ground);
        }
        LoaderTests.Bundle(bundle, "{\"scenes\":{" + string.Join(",", list) + "}}");
    }

    // Lua loads the scene bundle; returns the progress values its callback got.
    private static List<double> LoadScene(string name)
    {
        SceneBundle(name, name);
        // The Lua table collects each progress value in call order and is read only after loading
        // ends.
        LuaTable r = (LuaTable)TestGame.RunLua("t_scene_" + name, @"
            local r = {}
            CSceneManager.getInstance():loadSceneAsync('" + name + @"', function(p) r[#r + 1] = p end)
            return r");
        TestGame.RunUntil(() => !CSceneManager.getInstance().IsLoading);
        List<double> progress = new List<double>();
        foreach (LuaTable.TablePair p in r)
        {
            progress.Add(System.Convert.ToDouble(p.value));
        }
        return progress;
    }

    [Fact]
    public void SceneBundleLoadsWithLuaProgressAndKeepsTheCameras()
    {
        TestGame.Start();
        // Created in the old scene; the switch is expected to destroy it, which Unity's equality
        // reports as null.
        GameObject old = new GameObject("t_old");
        List<double> progress = LoadScene("sce_t1");
        Assert.Equal("sce_t1", Application.loadedLevelName);
        // At least one intermediate value below 1 must come before the final 1.
        Assert.True(progress.Count >= 2 && progress[0] < 1);
        Assert.Equal(1.0, progress[progress.Count - 1]);
        Assert.True(old == null);
        Assert.NotNull(GameObject.Find("t_ground"));
        CCamera cam = CCamera.getInstance();
        Assert.True(cam.mainCamera != null && cam.headCamera != null && cam.uiRoot != null && cam.mLight != null);
        Assert.True(CamCtrl.getInstance().enabled && COnClick.getInstance().enabled);
        Assert.False(CSceneManager.getInstance().enabled);

        // the bundle was unloaded after the switch, so it loads again; a role scene switches without a bundle load
        SceneBundle("sce_t1", "sce_t1", "sce_t1b");
        AssetBundle bundle = AssetBundle.LoadFromFile(GlobalPath.GetPathAssetBundle("sce_t1.asset"));
        Assert.NotNull(bundle);
        LuaTable r = (LuaTable)TestGame.RunLua("t_scene_role", @"
            local r = {}
            CSceneManager.getInstance():LoadCreateRoleSce('sce_t1b', function(p) r.last = p end)
            return r");
        // Waits on the callback's final value of 1 rather than on IsLoading.
        TestGame.RunUntil(() => r["last"] != null && System.Convert.ToDouble(r["last"]) == 1);
        Assert.Equal("sce_t1b", Application.loadedLevelName);
        // The bundle this test opened itself is released, without unloading its objects.
        bundle.Unload(false);
    }

    [Fact]
    public void FloorHeightsComeFromTheHeightFileThenTheGround()
    {
        TestGame.Start();
        LoadScene("sce_t2");
        // The checks below read the first coordinate as the row and the second as the column, each
        // floored. (0.2, 2.9) is row 1, column 3, giving 7.25. Cells holding 0 or 1, and cells
        // past the file, fall back to the ground top 3.5. (60, 60) lies off the 100-wide ground
        // centered at the origin and gives 0.
        TestGame.WriteLua("public.map.sce_t2_height", "return {\n{2.5,1,7.25},\n{0,4,5},\n}\n");
        LuaTable y = (LuaTable)TestGame.RunLua("t_scene_heights", @"
            CSceneManager.getInstance():InitGrid()
            local f = CSceneManager.getFloorY
            return { f(0.5, 0.5), f(0.2, 2.9), f(1.5, 2.5), f(0.5, 1.5), f(1.5, 0.5), f(1.5, 40), f(60, 60) }");
        double[] expected = { 2.5, 7.25, 5, 3.5, 3.5, 3.5, 0 };
        for (int i = 0; i < expected.Length; i++)
        {
            Assert.Equal(expected[i], System.Convert.ToDouble(y[i + 1]), 3);
        }

        // nav ways along a walkable row from the player: start on the floor, steps of at most 4
        TestGame.WriteLua("public.map.sce_t2", "return {\n{1,1,1,1,1,1,1,1,1,1,1,1},\n}\n");
        // A test avatar stands in for the player at z 0.5; the previous one is kept so it can be
        // restored.
        CAvatar me = new GameObject("t_me").AddComponent<CAvatar>();
        me.transform.position = new Vector3(0.5f, 0, 0.5f);
        CAvatar was = CAvatarManager.getInstance().GetMyself();
        CAvatarManager.getInstance().SetMyself(me);
        LuaTable w = (LuaTable)TestGame.RunLua("t_scene_nav", @"
            CAPathGrid.getInstance():InitGrid()
            local w = CSceneManager.getNavWays({ x = 0.5, y = 0, z = 10.5 }, 4)
            local r = { ret = w.ret, y1 = w[1].y }
            for i, p in ipairs(w) do r[i] = p.z end
            return r");
        // Restored before the asserts, so a failing assert does not leave the test avatar as the
        // player.
        CAvatarManager.getInstance().SetMyself(was);
        Object.Destroy(me.gameObject);
        Assert.Equal(true, w["ret"]);
        // The first way point takes its height 2.5 from the height file's first cell.
        Assert.Equal(2.5, System.Convert.ToDouble(w["y1"]), 3);
        double last = 0;
        for (int i = 1; w[i] != null; i++)
        {
            double z = System.Convert.ToDouble(w[i]);
            // The first way point is the player's own z of 0.5; each later one moves forward by at
            // most the step of 4, plus a small tolerance.
            Assert.True(i == 1 ? z == 0.5 : z > last && z - last <= 4.001);
            last = z;
        }
        // The last point must end within reach of the target at 10.5 without reaching it.
        Assert.InRange(last, 6.5, 10.4);

        // a next scene without height or map files drops both grids: heights from the ground, no walk cells
        LoadScene("sce_t2b");
        LuaTable g = (LuaTable)TestGame.RunLua("t_scene_nogrid", @"
            CSceneManager.getInstance():InitGrid()
            CAPathGrid.getInstance():InitGrid()
            return { CSceneManager.getFloorY(0.5, 0.5), CAPathGrid.getInstance():getItem(0, 0) == nil }");
        Assert.Equal(3.5, System.Convert.ToDouble(g[1]), 3);
        // No walk cell at (0, 0) means the old map grid was dropped.
        Assert.Equal(true, g[2]);
    }

    [Fact]
    public void GcRunsEverySetIntervalOfFrames()
    {
        TestGame.Start();
        // Counts memory log lines under the same lock other readers of TestGame.Log take.
        System.Func<int> count = () => { lock (TestGame.Log) { return TestGame.Log.FindAll(l => l.Contains("lua curr use memory")).Count; } };
        int before = count();
        TestGame.Frames(4);
        // With the interval in effect at start, four frames add no memory log.
        Assert.Equal(before, count());
        // The test expects the 0 not to replace the 2: four frames at one run every 2 frames give
        // exactly two logs.
        TestGame.RunLua("t_scene_gc", "local S = CSceneManager.getInstance() S:SetGCInterval(2) S:SetGCInterval(0) return true");
        TestGame.Frames(4);
        // Reset before the assert, so a failure does not leave GC running every two frames.
        CSceneManager.getInstance().SetGCInterval(27000);
        Assert.Equal(before + 2, count());
    }
}
