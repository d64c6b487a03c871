// Stand-in for NGUI's UICamera and UIEventListener (NGUI not available here). There is no touch
// device: NGUI's messages (OnClick, OnPress, OnDrag, ...) reach objects through GameObject.SendMessage;
// UICamera only answers whether a screen point hits a UI collider.
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
    /// <summary>Layers this camera sends events to.</summary>
    public LayerMask eventReceiverMask = -1;

    /// <summary>World point of the last UI hit found by Raycast.</summary>
    public static Vector3 lastWorldPosition = Vector3.zero;

    /// <summary>The object last hit by Raycast (NGUI: the object under the touch).</summary>
    public static GameObject hoveredObject { get; set; }

    /// <summary>
    /// Whether a screen position hits a collider seen by an enabled UICamera: the nearest one along
    /// the camera's ray, on layers in eventReceiverMask and the camera's own layer (the engine
    /// stand-in's Camera has no cullingMask; NGUI's UI camera renders its own layer). A hit sets
    /// lastWorldPosition and hoveredObject.
    /// </summary>
    public static bool Raycast(Vector3 inPos)
    {
        foreach (GameObject go in FrameDriver.SceneObjects)
        {
            if (go.m_destroyed || !go.activeInHierarchy)
            {
                continue;
            }
            UICamera ui = go.GetComponent<UICamera>();
            Camera cam = go.GetComponent<Camera>();
            if (ui == null || cam == null || !ui.enabled || !cam.enabled)
            {
                continue;
            }
            Rect r = cam.rect;
            float x = (inPos.x / Screen.width - r.x) / r.width;
            float y = (inPos.y / Screen.height - r.y) / r.height;
            if (x < 0f || x > 1f || y < 0f || y > 1f)
            {
                continue;
            }
            int mask = ui.eventReceiverMask & (1 << go.layer);
            RaycastHit hit;
            if (Physics.Raycast(cam.ScreenPointToRay(inPos), out hit, cam.farClipPlane - cam.nearClipPlane, mask))
            {
                lastWorldPosition = hit.point;
                hoveredObject = hit.collider.gameObject;
                return true;
            }
        }
        return false;
    }
}

/// <summary>Turns the NGUI click message an object receives into its delegate.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    /// <summary>The listener on go, added if missing.</summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        return listener;
    }

    private void OnClick()
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }
}
