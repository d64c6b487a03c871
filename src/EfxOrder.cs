using UnityEngine;
using SLua;

/// <summary>
/// How one effect is shown: its local pose under parent, the layer its parts draw on, and the
/// callback FXController calls with param when the effect's duration ends. A fresh or reset order
/// plays at the parent's origin, unscaled, on the "Effect" layer.
/// </summary>
[CustomLuaClass]
public class EfxOrder
{
    private const string DEFAULT_LAYER = "Effect";

    public Vector3 pos = Vector3.zero;
    public Vector3 Euler = Vector3.zero;
    public Vector3 scale = Vector3.one;
    public string layer = DEFAULT_LAYER;
    public string key = string.Empty;
    public string name = string.Empty;
    public Transform parent;
    public bool isForce;
    public EVENT_ELEMENT callback;
    public object param;

    public EfxOrder()
    {
    }

    /// <summary>
    /// Drops the callback and its param and restores every default, so a pooled effect's next
    /// order starts clean.
    /// </summary>
    public void reset()
    {
        pos = Vector3.zero;
        Euler = Vector3.zero;
        scale = Vector3.one;
        layer = DEFAULT_LAYER;
        key = string.Empty;
        name = string.Empty;
        parent = null;
        isForce = false;
        callback = null;
        param = null;
    }
}
