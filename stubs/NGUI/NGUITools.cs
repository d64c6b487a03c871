// Stand-in for NGUI's NGUITools, NGUIMath, RealTime and EventDelegate (NGUI not available here):
// only the members the game and the other NGUI stand-ins call, doing real work.
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
    /// <summary>Instantiates prefab under parent at local zero, identity, scale one, on parent's layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = parent != null
            ? Object.Instantiate<GameObject>(prefab, parent.transform, false)
            : Object.Instantiate<GameObject>(prefab);
        if (parent != null)
        {
            Transform t = go.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>The first T on go or one of its parents, active or not.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
        {
            T c = t.gameObject.GetComponent<T>();
            if (c != null)
            {
                return c;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the UI root above trans, else an active one in the scene on the given layer (a new "UI Root" if
    /// there is none), and its first panel. A tree not yet under that root is put under the panel
    /// (local zero, scale one) and takes the panel's layer; a tree already under it gets a panel.
    /// advanced3D only names a new root. No camera is made (nothing renders here).
    /// </summary>
    public static UIPanel CreateUI(Transform trans, bool advanced3D, int layer)
    {
        UIRoot root = trans != null ? FindInParents<UIRoot>(trans.gameObject) : null;
        if (root == null)
        {
            foreach (GameObject go in FrameDriver.SceneObjects)
            {
                UIRoot r = go.m_destroyed || !go.activeInHierarchy ? null : go.GetComponent<UIRoot>();
                if (r != null && go.layer == layer)
                {
                    root = r;
                    break;
                }
            }
        }
        if (root == null)
        {
            GameObject go = new GameObject(advanced3D ? "UI Root (3D)" : "UI Root");
            go.layer = layer >= 0 ? layer : LayerMask.NameToLayer("UI");
            root = go.AddComponent<UIRoot>();
        }
        UIPanel panel = root.GetComponentInChildren<UIPanel>();
        if (panel == null)
        {
            panel = root.gameObject.AddComponent<UIPanel>();
        }
        if (trans != null)
        {
            Transform top = trans.root;
            if (IsChild(root.transform, trans))
            {
                panel = trans.GetComponent<UIPanel>() ?? trans.gameObject.AddComponent<UIPanel>();
            }
            else
            {
                top.parent = panel.transform;
                top.localScale = Vector3.one;
                top.localPosition = Vector3.zero;
                SetLayer(top, panel.gameObject.layer);
            }
        }
        return panel;
    }

    private static bool IsChild(Transform parent, Transform child)
    {
        for (; child != null; child = child.parent)
        {
            if (child == parent)
            {
                return true;
            }
        }
        return false;
    }

    private static void SetLayer(Transform t, int layer)
    {
        t.gameObject.layer = layer;
        for (int i = 0; i < t.childCount; i++)
        {
            SetLayer(t.GetChild(i), layer);
        }
    }
}

public static class NGUIMath
{
    /// <summary>
    /// Frame-rate independent spring: each millisecond closes strength/1000 of the gap (deltaTime
    /// capped at 1 s), in closed form.
    /// </summary>
    public static float SpringLerp(float from, float to, float strength, float deltaTime)
    {
        if (deltaTime > 1f)
        {
            deltaTime = 1f;
        }
        float ms = Mathf.Round(deltaTime * 1000f);
        float keep = Mathf.Pow(1f - Mathf.Clamp01(strength * 0.001f), ms);
        return to + (from - to) * keep;
    }

    /// <summary>Pixel rect in a texture (y from the top, as atlases store it) to UV coordinates.</summary>
    public static Rect ConvertToTexCoords(Rect rect, int width, int height)
    {
        Rect uv = rect;
        if (width != 0f && height != 0f)
        {
            uv.x = rect.x / width;
            uv.y = 1f - (rect.y + rect.height) / height;
            uv.width = rect.width / width;
            uv.height = rect.height / height;
        }
        return uv;
    }
}

/// <summary>NGUI's clock: here the frame time of the engine stand-in (it has no other clock per frame).</summary>
public static class RealTime
{
    public static float time
    {
        get { return Time.time; }
    }

    public static float deltaTime
    {
        get { return Time.deltaTime; }
    }
}

public class EventDelegate
{
    public delegate void Callback();

    private Callback mCallback;

    public EventDelegate(Callback call)
    {
        mCallback = call;
    }

    /// <summary>Calls the callback; false when there is none.</summary>
    public bool Execute()
    {
        if (mCallback == null)
        {
            return false;
        }
        mCallback();
        return true;
    }

    /// <summary>Runs every delegate of the list in order (null entries skipped).</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] != null)
            {
                list[i].Execute();
            }
        }
    }
}
