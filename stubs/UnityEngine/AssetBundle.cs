// Stand-in for UnityEngine.AssetBundle, AssetBundleCreateRequest and AssetBundleRequest (engine
// not available here): a bundle file is JSON naming assets and scenes.
//
// Bundle file (`<name>.asset`), one JSON object:
// {
//   "assets": {
//     "<asset name>": {"prefab": { ...prefab JSON as for Resources... }}
//                   | {"text": "..."}                                   -> TextAsset
//                   | {"texture": {fields}} | {"audio": {fields}} | {"font": {fields}}
//                   | {"asset": {"type": "TypeName", "fields": {...}}}  -> e.g. a ScriptableObject
//   },
//   "scenes": { "<scene name>": [ {...root object, prefab JSON...}, ... ] }
// }
// Asset names match case-insensitively; each asset is built once per loaded bundle. A field value
// {"asset":"name"} (in prefabs, scenes, asset fields) is another asset of the same bundle. Each
// scene becomes loadable by name (Application.LoadLevelAsync) while the bundle is loaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public class AssetBundle : Object
    {
        private static readonly Dictionary<string, AssetBundle> s_loaded = new Dictionary<string, AssetBundle>();

        private readonly string m_path;
        private readonly Dictionary<string, JsonElement> m_assets = new Dictionary<string, JsonElement>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> m_assetNames = new List<string>();
        private readonly List<string> m_scenes = new List<string>();
        private readonly Dictionary<string, Object> m_cache = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        private AssetBundle(string path, JsonElement root)
        {
            m_path = path;
            name = Path.GetFileName(path);
            JsonElement v;
            if (root.TryGetProperty("assets", out v))
            {
                foreach (JsonProperty p in v.EnumerateObject())
                {
                    m_assets[p.Name] = p.Value;
                    m_assetNames.Add(p.Name);
                }
            }
            if (root.TryGetProperty("scenes", out v))
            {
                foreach (JsonProperty p in v.EnumerateObject())
                {
                    JsonElement objects = p.Value;
                    m_scenes.Add(p.Name);
                    SceneManager.RegisterScene(p.Name, () => BuildScene(objects));
                }
            }
        }

        /// <summary>Null (and an error log) when the file is missing, not a bundle, or already loaded.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            string key = Path.GetFullPath(path);
            if (s_loaded.ContainsKey(key))
            {
                Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            JsonElement root;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
                {
                    root = doc.RootElement.Clone();
                }
            }
            catch (JsonException e)
            {
                Debug.LogError("Failed to read data for the AssetBundle '" + path + "': " + e.Message);
                return null;
            }
            if (root.ValueKind != JsonValueKind.Object)
            {
                Debug.LogError("Failed to read data for the AssetBundle '" + path + "'.");
                return null;
            }
            AssetBundle bundle = new AssetBundle(key, root);
            s_loaded[key] = bundle;
            return bundle;
        }

        /// <summary>The bundle is loaded at the start of the next frame.</summary>
        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            AssetBundleCreateRequest request = new AssetBundleCreateRequest();
            FrameDriver.Post(() =>
            {
                request.assetBundle = LoadFromFile(path);
                request.progress = 1f;
                request.isDone = true;
            });
            return request;
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(Object));
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return LoadAsset(name, typeof(T)) as T;
        }

        /// <summary>The named asset as the asked type (a component type gives that component of a prefab's root), or null.</summary>
        public Object LoadAsset(string name, Type type)
        {
            Object o;
            if (!m_cache.TryGetValue(name, out o) || o == null)
            {
                JsonElement entry;
                if (!m_assets.TryGetValue(name, out entry))
                {
                    return null;
                }
                o = Create(name, entry);
                if (o == null)
                {
                    return null;
                }
                m_cache[name] = o;
            }
            return AssetFiles.Convert(o, type);
        }

        public AssetBundleRequest LoadAssetAsync(string name)
        {
            return LoadAssetAsync(name, typeof(Object));
        }

        /// <summary>The asset is loaded at the start of the next frame.</summary>
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            AssetBundleRequest request = new AssetBundleRequest();
            FrameDriver.Post(() =>
            {
                request.asset = m_destroyed ? null : LoadAsset(name, type);
                request.progress = 1f;
                request.isDone = true;
            });
            return request;
        }

        /// <summary>Frees the bundle and its scenes; with true the assets loaded from it are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object o in m_cache.Values)
                {
                    if (o != null)
                    {
                        DestroyImmediate(o);
                    }
                }
            }
            m_cache.Clear();
            foreach (string scene in m_scenes)
            {
                SceneManager.UnregisterScene(scene);
            }
            s_loaded.Remove(m_path);
            m_destroyed = true;
        }

        // Forgets every loaded bundle (a fresh world for tests).
        internal static void ResetState()
        {
            s_loaded.Clear();
        }

        private Object Resolve(string name, Type type)
        {
            return LoadAsset(name, type);
        }

        private void BuildScene(JsonElement objects)
        {
            foreach (JsonElement root in objects.EnumerateArray())
            {
                PrefabLoader.Build(root, Resolve).EnterScene();
            }
        }

        private Object Create(string name, JsonElement entry)
        {
            JsonElement v;
            Object o;
            JsonElement fields = default(JsonElement);
            if (entry.TryGetProperty("prefab", out v))
            {
                GameObject go = PrefabLoader.Build(v, Resolve);
                if (!v.TryGetProperty("name", out fields))
                {
                    go.name = name;
                }
                return go;
            }
            if (entry.TryGetProperty("text", out v))
            {
                o = new TextAsset(v.GetString());
            }
            else if (entry.TryGetProperty("texture", out fields))
            {
                o = new Texture2D();
            }
            else if (entry.TryGetProperty("audio", out fields))
            {
                o = new AudioClip();
            }
            else if (entry.TryGetProperty("font", out fields))
            {
                o = new Font();
            }
            else if (entry.TryGetProperty("asset", out v))
            {
                Type t = PrefabLoader.FindType(v.GetProperty("type").GetString());
                o = (Object)Activator.CreateInstance(t, true);
                v.TryGetProperty("fields", out fields);
            }
            else
            {
                Debug.LogError("AssetBundle '" + name + "' entry of " + m_path + " names no kind of asset.");
                return null;
            }
            o.name = name;
            if (fields.ValueKind == JsonValueKind.Object)
            {
                foreach (JsonProperty p in fields.EnumerateObject())
                {
                    PrefabLoader.SetMember(o, p.Name, p.Value, null, Resolve);
                }
            }
            return o;
        }
    }
}
