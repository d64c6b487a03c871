using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using SLua;
using UnityEngine;

/// <summary>
/// General helpers: files and zips, time, JSON, layers, transforms, text and colours.
/// </summary>
[CustomLuaClass]
public static class Util
{
    // Markup tags such as <color=#ff0000>, </color>, <b>, <size=20>.
    private static readonly Regex m_tagRegex = new Regex("<[^<>]*>");

    // Deletes a directory, with its contents when recursive; a missing directory is left alone.
    public static void DeleteDirectory(string path, bool recursive)
    {
        if (Directory.Exists(path))
        {
            Directory.Delete(path, recursive);
        }
    }

    // Milliseconds since the Unix epoch.
    public static long getMs()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    // A JSON object as a dictionary (numbers are doubles); null when the text is not a JSON object.
    public static Dictionary<string, object> Decode(string json)
    {
        return BestHTTP.JSON.Json.Decode(json) as Dictionary<string, object>;
    }

    // Number of entries (files and folders) in a zip file.
    public static int GetZipFilenum(string zipPath)
    {
        using (ZipFile zip = new ZipFile(zipPath))
        {
            return (int)zip.Count;
        }
    }

    // Unpacks a zip into destDir on the calling thread, from entry startIndex on (0: all).
    // After each entry cb gets the number of entries done so far; the last call, made once the zip
    // is closed (the callback may delete it), gives GetZipFilenum, also for an empty zip.
    public static void UnpackFiles(string zipPath, string destDir, int startIndex, EVENT_ELEMENT cb)
    {
        int total;
        using (ZipFile zip = new ZipFile(zipPath))
        {
            total = (int)zip.Count;
            for (int i = Math.Max(startIndex, 0); i < total; ++i)
            {
                ZipEntry entry = zip[i];
                string path = Path.Combine(destDir, entry.Name);
                if (entry.IsDirectory)
                {
                    Directory.CreateDirectory(path);
                }
                else if (entry.IsFile)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    using (Stream input = zip.GetInputStream(entry))
                    using (FileStream output = File.Create(path))
                    {
                        input.CopyTo(output);
                    }
                }
                if (cb != null && i + 1 < total)
                {
                    cb(i + 1);
                }
            }
        }
        if (cb != null)
        {
            cb(total);
        }
    }

    // Sets the named layer on the object and all its descendants; an unknown name changes nothing.
    public static void ChangeLayer(GameObject go, string layerName)
    {
        int layer = LayerMask.NameToLayer(layerName);
        if (layer >= 0)
        {
            UtilGameObject.ChangeLayerRecursively(go.transform, layer);
        }
    }

    // The first descendant of root with this exact name (depth first), or null.
    public static Transform GetTarnsformByName(Transform root, string name)
    {
        for (int i = 0; i < root.childCount; ++i)
        {
            Transform child = root.GetChild(i);
            if (child.name == name)
            {
                return child;
            }
            Transform found = GetTarnsformByName(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    // The text without its markup tags: "<color=#ff0000>Hi</color>" gives "Hi".
    public static string Ckeditor(string text)
    {
        return m_tagRegex.Replace(text, string.Empty);
    }

    // "RRGGBB" or "RRGGBBAA", with or without a leading '#'; alpha defaults to 1.
    public static Color HexToColor(string hex)
    {
        hex = hex.TrimStart('#');
        float r = Convert.ToByte(hex.Substring(0, 2), 16) / 255f;
        float g = Convert.ToByte(hex.Substring(2, 2), 16) / 255f;
        float b = Convert.ToByte(hex.Substring(4, 2), 16) / 255f;
        float a = hex.Length >= 8 ? Convert.ToByte(hex.Substring(6, 2), 16) / 255f : 1f;
        return new Color(r, g, b, a);
    }
}
