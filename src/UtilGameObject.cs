using SLua;
using UnityEngine;

/// <summary>
/// GameObject helpers.
/// </summary>
[CustomLuaClass]
public static class UtilGameObject
{
    // Sets the layer of the object and of every descendant.
    public static void ChangeLayerRecursively(Transform root, int layer)
    {
        root.gameObject.layer = layer;
        for (int i = 0; i < root.childCount; ++i)
        {
            ChangeLayerRecursively(root.GetChild(i), layer);
        }
    }

    // The first descendant with this exact name (depth first), or null.
    public static GameObject FindChild(GameObject root, string name)
    {
        Transform tf = Util.GetTarnsformByName(root.transform, name);
        return tf == null ? null : tf.gameObject;
    }

    // Destroys now outside play mode (editor context menus), at the end of the frame in play.
    public static void DestroySelf(Object obj)
    {
        if (Application.isPlaying)
        {
            Object.Destroy(obj);
        }
        else
        {
            Object.DestroyImmediate(obj);
        }
    }
}
