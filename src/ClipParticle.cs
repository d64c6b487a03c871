/*
 * On every fixed step, writes this UIPanel's vertical clip bounds, measured relative to the UIRoot
 * position, into the _MinY and _MaxY properties of each child renderer's shared material.
 */
using UnityEngine;

public class ClipParticle : MonoBehaviour
{
    UIPanel _panel;
    UIRoot _uiroot;

    void Awake()
    {
        _panel = GetComponent<UIPanel>();
        _uiroot = GetComponentInParent<UIRoot>();
    }

    void FixedUpdate()
    {
        if (_uiroot == null)
            return;
        Renderer[] renderers = GetComponentsInChildren<Renderer>();
        Vector4 drawCallClipRange = _panel.drawCallClipRange;
        for (int i = 0; i < renderers.Length; i++)
        {
            if (renderers[i].GetComponent<Renderer>().sharedMaterial != null)
            {
                // Panel-space y minus and plus w are transformed to world space, then offset from
                // the UIRoot position.
                Vector3 offset = transform.TransformPoint(new Vector3(0, -drawCallClipRange.w + drawCallClipRange.y)) - _uiroot.transform.position;
                // Shared materials are written, so every object using the material gets these
                // bounds.
                renderers[i].sharedMaterial.SetFloat("_MinY", offset.y);
                Vector3 offsetMax = transform.TransformPoint(new Vector3(0, drawCallClipRange.w + drawCallClipRange.y)) - _uiroot.transform.position;
                renderers[i].sharedMaterial.SetFloat("_MaxY", offsetMax.y);
            }
        }
    }
}
