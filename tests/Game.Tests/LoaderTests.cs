/*
 * Exercises CLoaderManager and its pools from C# and Lua. Bundles are written as JSON .asset files
 * into the downloaded-asset folder, then loaded synchronously, or asynchronously with callbacks,
 * as clones or as the kept asset, from preloaded pools and through default-name fallbacks. Other
 * tests cover the sub-package listing that marks assets as not yet downloaded, the clean calls
 * that drop queued loads and pooled objects, and CSceneDepend assigning textures by name. Async
 * results land in Lua tables that the tests poll with RunUntil.
 */
using System.Collections.Generic;
using System.IO;
using CLoader;
using SLua;
using UnityEngine;
using Xunit;

public class LoaderTests
{
    /// <summary>Writes a downloaded asset bundle (persistentDataPath assets/name.asset).</summary>
    internal static void Bundle(string name, string json)
    {
        Directory.CreateDirectory(GlobalPath.PATH_ASSETBUNDLE);
        File.WriteAllText(GlobalPath.PATH_ASSETBUNDLE + name + ".asset", json);
    }

    /// <summary>
    /// Builds bundle JSON holding one prefab of the same name. comps is raw JSON spliced into the
    /// components array; efx_t, for example, gets a single FXController entry.
    /// </summary>
    internal static string Prefab(string name, string comps = "")
    {
        return "{\"assets\":{\"" + name + "\":{\"prefab\":{\"name\":\"" + name + "\",\"components\":[" + comps + "]}}}}";
    }

    [Fact]
    public void LuaLoadsFromResourcesAndBundlesSyncAndAsync()
    {
        TestGame.Start();
        Bundle("t_box", Prefab("t_box"));
        // The first LoadAsyn (true, true, 'p1') should deliver an active clone with 'p1' passed
        // back. The second (false, false, nil, false) should deliver the hidden asset itself,
        // which also lands in the temp pool.
        LuaTable r = (LuaTable)TestGame.RunLua("t_loader_load", @"
            local L = CLoaderManager.GetInstance()
            local r = { ui = L:LoadByResources('ui/ui_trans'), tex = L:LoadTextureByResources('texture/logo_denglu') }
            L:LoadAsyn('t_box', function(name, obj, p) r.clone = obj; r.p = p end, true, true, 'p1')
            L:LoadAsyn('t_box', function(name, obj, p) r.asset = obj end, false, false, nil, false)
            return r");
        GameObject ui = (GameObject)r["ui"];
        Assert.True(ui.activeInHierarchy);
        Assert.NotNull(r["tex"] as Texture);
        Object.Destroy(ui);
        // The callbacks have not run when RunLua returns; they arrive over later frames.
        Assert.Null(r["clone"]);
        TestGame.RunUntil(() => r["clone"] != null && r["asset"] != null);
        GameObject clone = (GameObject)r["clone"], asset = (GameObject)r["asset"];
        Assert.Equal("p1", r["p"]);
        Assert.Equal("t_box", clone.name);
        Assert.True(clone.activeInHierarchy);
        Assert.NotSame(asset, clone);
        Assert.False(asset.activeSelf);
        Assert.Same(asset, CPoolManager.GetInstance().GetTempObj("t_box"));

        // sync: a hidden clone of the kept asset, even once the bundle file is gone
        File.Delete(GlobalPath.PATH_ASSETBUNDLE + "t_box.asset");
        // The bundle file is gone, so this clone must come from the pooled asset. Once
        // CleanTempObjectPool empties the pool, the same load returns null.
        GameObject sync = CLoaderManager.GetInstance().LoadSync<GameObject>("t_box", true, false);
        Assert.NotSame(clone, sync);
        Assert.False(sync.activeSelf);
        CLoaderManager.GetInstance().CleanTempObjectPool();
        Assert.Null(CLoaderManager.GetInstance().LoadSync<GameObject>("t_box", false, false));

        // text: a downloaded file under lua/, else Resources luaScript/
        Directory.CreateDirectory(GlobalPath.PATH_LUA + "public");
        File.WriteAllText(GlobalPath.PATH_LUA + "public/t_words.txt", "abc");
        // With no extension argument, "main" still yields main.lua's exact bytes.
        Assert.Equal("abc", System.Text.Encoding.UTF8.GetString(CLoaderManager.GetInstance().LoadTxtBytes("public/t_words", ".txt")));
        Assert.Equal(File.ReadAllBytes(Path.Combine(TestGame.Assets, "Resources/luaScript/main.lua")), CLoaderManager.GetInstance().LoadTxtBytes("main"));
    }

    [Fact]
    public void PreloadedInstancesComeBackFromThePool()
    {
        TestGame.Start();
        Bundle("t_pool", Prefab("t_pool"));
        Bundle("ava_p_t", Prefab("ava_p_t"));
        Bundle("ui_atlas_t", Prefab("ui_atlas_t", "{\"type\":\"UIAtlas\"}"));
        Bundle("efx_t", Prefab("efx_t", "{\"type\":\"FXController\"}"));
        // r.n adds up the counts passed to the two callbacks. 4 is the total asked of preLoadRes
        // (2 + 1) and PreLoadUIRes (1); preLoadEfxRes takes no callback. T_takePooled is defined
        // now but only called once the pools are filled.
        LuaTable r = (LuaTable)TestGame.RunLua("t_loader_pool", @"
            local r = { n = 0 }
            local function done(cnt) r.n = r.n + cnt end
            local S = CSceneManager.getInstance()
            S:preLoadRes({ t_pool = 2, ava_p_t = 1 }, done)
            S:PreLoadUIRes({ ui_atlas_t = 1 }, done)
            S:preLoadEfxRes({ efx_t = 1 })
            function T_takePooled() CLoaderManager.GetInstance():LoadAsyn('t_pool', function(n, obj) r.got = obj end, true, false, nil) end
            return r");
        TestGame.RunUntil(() => System.Convert.ToInt32(r["n"]) == 4);
        Transform cache = GameObject.Find("CacheGoContainer").transform;
        List<GameObject> parked = new List<GameObject>();
        // Preloaded t_pool instances are parked inactive under CacheGoContainer. ava_p_t goes to
        // the temp pool and the atlas to the don't-destroy pool as a UIAtlas, and
        // CPoolManagerLooker mirrors both.
        foreach (Transform t in cache)
        {
            if (t.name == "t_pool")
            {
                Assert.False(t.gameObject.activeSelf);
                parked.Add(t.gameObject);
            }
        }
        Assert.Equal(2, parked.Count);
        Assert.False(cache.Find("efx_t").gameObject.activeSelf);
        Assert.NotNull(CPoolManager.GetInstance().GetTempObj("ava_p_t"));
        Assert.IsType<UIAtlas>(CPoolManager.GetInstance().GetDontDestroyObj("ui_atlas_t"));
        CPoolManagerLooker looker = CPoolManagerLooker.GetInstance();
        Assert.True(looker.tempObjPool.ContainsKey("ava_p_t") && looker.dontDestroyPool.ContainsKey("ui_atlas_t"));

        // a cloned load takes a parked instance (async from Lua, then sync), then clones anew
        TestGame.RunLua("t_loader_pool_take", "T_takePooled() return true");
        TestGame.RunUntil(() => r["got"] != null);
        GameObject got = (GameObject)r["got"];
        Assert.Contains(got, parked);
        // A taken instance is reactivated and detached from the cache container.
        Assert.True(got.activeInHierarchy);
        Assert.Null(got.transform.parent);
        GameObject second = CLoaderManager.GetInstance().LoadSync<GameObject>("t_pool", true, false);
        Assert.Contains(second, parked);
        Assert.NotSame(got, second);
        Assert.DoesNotContain(CLoaderManager.GetInstance().LoadSync<GameObject>("t_pool", true, false), parked);
    }

    [Fact]
    public void MissingAssetFallsBackToItsDefaultName()
    {
        TestGame.Start();
        // Missing names fall back as follows: tu_bg_t404 and tu_sce_t404 become the tu_bg_0
        // texture, with the callback receiving the fallback name, and ui_atlas_t404 becomes an
        // object with a UIAtlas. t_none has no fallback, so its callback gets a null object.
        LuaTable r = (LuaTable)TestGame.RunLua("t_loader_default", @"
            local r = {}
            local L = CLoaderManager.GetInstance()
            L:LoadAsyn('tu_bg_t404', function(name, obj) r.name = name; r.obj = obj end, false, false, nil)
            L:LoadAsyn('t_none', function(name, obj) r.none = name; r.noneObj = obj end, true, false, nil)
            L:LoadAsyn('ui_atlas_t404', function(name, obj) r.atlas = obj end, false, false, nil)
            return r");
        TestGame.RunUntil(() => r["name"] != null && r["none"] != null && r["atlas"] != null);
        Assert.NotNull(((GameObject)r["atlas"]).GetComponent<UIAtlas>());
        Assert.Equal("tu_bg_0", r["name"]);
        Assert.Equal("tu_bg_0", ((Texture)r["obj"]).name);
        Assert.Null(r["noneObj"]);
        Assert.Equal("tu_bg_0", CLoaderManager.GetInstance().LoadSync<Object>("tu_sce_t404", false, false).name);
    }

    [Fact]
    public void ListedAssetIsDefaultUntilDownloadedAndDownloadsWin()
    {
        TestGame.Isolated(typeof(LoaderTests), nameof(ListedAssetRun), TestGame.NewFolder());
    }

    // Own data folder: a sub-package listing and a bundle shipped in StreamingAssets.
    private static void ListedAssetRun()
    {
        // Copies every file under Assets into a new folder. UNITY_DATA_PATH must name that folder
        // before TestGame.Start so the game reads the listing and bundle written below.
        string data = TestGame.NewFolder();
        foreach (string f in Directory.GetFiles(TestGame.Assets, "*", SearchOption.AllDirectories))
        {
            string to = Path.Combine(data, Path.GetRelativePath(TestGame.Assets, f));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(f, to);
        }
        // Both entries are in package 2. part_f_body_t lines up with the element built below from
        // folder f and asset body_t.
        File.WriteAllText(Path.Combine(data, "Resources/txt/tb_subpackage_a.txt"),
            "{\"1\":{\"package_id\":2,\"asset_name\":\"tu_bg_t1.asset\"},\"2\":{\"package_id\":2,\"asset_name\":\"part_f_body_t.asset\"}}");
        File.WriteAllText(Path.Combine(data, "StreamingAssets/assets/tu_bg_t1.asset"), "{\"assets\":{\"tu_bg_t1\":{\"text\":\"shipped\"}}}");
        System.Environment.SetEnvironmentVariable("UNITY_DATA_PATH", data);
        TestGame.Start();
        CDefaultAssetManager d = CDefaultAssetManager.getInstance();
        // A listed asset that is not yet downloaded is reported as its default, tu_bg_0, although
        // LoadSync still reads the shipped StreamingAssets copy. An unlisted name passes through
        // unchanged.
        Assert.Equal("tu_bg_0", d.CheckAsset("tu_bg_t1"));
        Assert.Equal("tu_bg_t2", d.CheckAsset("tu_bg_t2"));
        d.default_body = "body_def";
        CAvatarElementData part = new CAvatarElementData();
        part.partFolderName = "f";
        part.partAssetName = "body_t";
        Assert.Equal("body_def", d.CheckAssetElement(part).partAssetName);
        Assert.Equal("shipped", CLoaderManager.GetInstance().LoadSync<TextAsset>("tu_bg_t1", false, false).text);

        // Once a downloaded bundle exists, CheckAsset keeps the name, and LoadSync prefers the
        // download over the shipped copy.
        Bundle("tu_bg_t1", "{\"assets\":{\"tu_bg_t1\":{\"text\":\"downloaded\"}}}");
        Assert.Equal("tu_bg_t1", d.CheckAsset("tu_bg_t1"));
        Assert.Equal("downloaded", CLoaderManager.GetInstance().LoadSync<TextAsset>("tu_bg_t1", false, false).text);
    }

    [Fact]
    public void CleanCallsDropPendingLoadsAndPooledObjects()
    {
        TestGame.Start();
        Bundle("t_gone", Prefab("t_gone"));
        GameObject parked = new GameObject("t_park");
        CPoolManager.GetInstance().CacheGameObject("t_park", parked);
        CPoolManager.GetInstance().CacheDontDestroyObj("t_keep", new Texture2D());
        // The load is queued and then cleared before any frame runs, so its callback must never
        // fire. CleanGoPool destroys the parked object and CleanDontDestroyObj removes t_keep.
        LuaTable r = (LuaTable)TestGame.RunLua("t_loader_clean", @"
            local r = {}
            local L = CLoaderManager.GetInstance()
            L:LoadAsyn('t_gone', function(name, obj) r.called = true end, true, false, nil)
            L:CleanQueue()
            L:CleanDontDestroyObj('t_keep')
            L:CleanGoPool()
            L:GCAll()
            return r");
        TestGame.Frames(5);
        Assert.Null(r["called"]);
        // Uses == rather than Assert.Null, because a destroyed UnityEngine.Object compares equal
        // to null while the C# reference remains.
        Assert.True(parked == null);
        Assert.Null(CPoolManager.GetInstance().GetDontDestroyObj("t_keep"));
    }

    [Fact]
    public void SceneDependSetsTexturesByNameInStart()
    {
        TestGame.Start();
        Bundle("tu_bg_t5", "{\"assets\":{\"tu_bg_t5\":{\"texture\":{}}}}");
        Material m = new Material((Shader)null);
        CSceneDepend d = new GameObject("t_depend").AddComponent<CSceneDepend>();
        // There is one entry per material, with '|' separating properties and the matching texture
        // names. tu_bg_t5 is set by name, tu_bg_t404 falls back to tu_bg_0, and the empty third
        // name leaves _Detail null.
        d.mListMaterial = new[] { m };
        d.mListProperty = new[] { "_MainTex|_Mask|_Detail" };
        d.mListTextureName = new[] { "tu_bg_t5|tu_bg_t404|" };
        // One frame runs Start, which assigns the textures and then disables the component.
        TestGame.Frames(1);
        Assert.Equal("tu_bg_t5", m.GetTexture("_MainTex").name);
        Assert.Equal("tu_bg_0", m.GetTexture("_Mask").name);
        Assert.True(m.HasProperty("_Detail") && m.GetTexture("_Detail") == null);
        Assert.False(d.enabled);
        Object.Destroy(d.gameObject);
    }
}
