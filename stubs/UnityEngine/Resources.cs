// Stand-in for UnityEngine.Resources (engine not available here): reads
// <dataPath>/Resources/<path>.<ext>, the asked type picking the file; prefabs are JSON (README).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + "|" + path;
            Object cached;
            if (s_cache.TryGetValue(key, out cached) && cached != null)
            {
                return cached;
            }
            string baseName = Path.Combine(Application.dataPath, "Resources", path);
            Object result = AssetFiles.LoadFromFiles(baseName, systemTypeInstance, Load);
            if (result != null)
            {
                s_cache[key] = result;
            }
            return result;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Frees nothing, and the cache keeps every loaded object, so a later Load gives the
            // same one; Unity unloads assets that nothing references.
            return new AsyncOperation { isDone = true, progress = 1f };
        }

        internal static void ClearCache()
        {
            s_cache.Clear();
        }
    }

    // Turns asset files into objects by extension; shared by Resources and asset bundles.
    internal static class AssetFiles
    {
        internal static readonly string[] TextExt = { ".txt", ".json", ".bytes", ".lua", ".xml", ".csv" };
        internal static readonly string[] TextureExt = { ".png", ".jpg", ".jpeg", ".tga" };
        internal static readonly string[] AudioExt = { ".wav", ".mp3", ".ogg" };
        internal static readonly string[] FontExt = { ".ttf", ".otf" };

        internal static string[] ExtensionsFor(Type t)
        {
            if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
            {
                return new[] { ".prefab" };
            }
            if (t == typeof(TextAsset))
            {
                return TextExt;
            }
            if (typeof(Texture).IsAssignableFrom(t))
            {
                return TextureExt;
            }
            if (t == typeof(AudioClip))
            {
                return AudioExt;
            }
            if (t == typeof(Font))
            {
                return FontExt;
            }
            List<string> all = new List<string> { ".prefab" };
            all.AddRange(TextExt);
            all.AddRange(TextureExt);
            all.AddRange(AudioExt);
            all.AddRange(FontExt);
            return all.ToArray();
        }

        internal static Object LoadFromFiles(string baseName, Type t, Func<string, Type, Object> resolve)
        {
            foreach (string ext in ExtensionsFor(t))
            {
                string file = baseName + ext;
                if (File.Exists(file))
                {
                    Object o = FromBytes(Path.GetFileNameWithoutExtension(file), ext, File.ReadAllBytes(file), resolve);
                    return Convert(o, t);
                }
            }
            return null;
        }

        // A component type asked of a prefab gives that component of the prefab's root.
        internal static Object Convert(Object o, Type t)
        {
            if (o is GameObject && typeof(Component).IsAssignableFrom(t))
            {
                return ((GameObject)o).GetComponent(t);
            }
            return t.IsInstanceOfType(o) ? o : null;
        }

        internal static Object FromBytes(string name, string ext, byte[] bytes, Func<string, Type, Object> resolve)
        {
            Object o;
            if (ext == ".prefab")
            {
                o = PrefabLoader.Parse(System.Text.Encoding.UTF8.GetString(bytes), resolve);
            }
            else if (Array.IndexOf(TextExt, ext) >= 0)
            {
                o = new TextAsset(bytes);
            }
            else if (Array.IndexOf(TextureExt, ext) >= 0)
            {
                Texture2D tex = new Texture2D();
                if (ext == ".png" && bytes.Length >= 24)
                {
                    tex.width = (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19];
                    tex.height = (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23];
                }
                o = tex;
            }
            else if (Array.IndexOf(AudioExt, ext) >= 0)
            {
                o = new AudioClip();
            }
            else if (Array.IndexOf(FontExt, ext) >= 0)
            {
                o = new Font();
            }
            else
            {
                return null;
            }
            if (!(o is GameObject) || string.IsNullOrEmpty(o.name))
            {
                o.name = name;
            }
            return o;
        }
    }
}
