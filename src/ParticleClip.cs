/*
 * Converts the panel's clip region into coordinates relative to the UIRoot once at Start. DoClip
 * then switches particle materials under a given transform to "_Clip" shader variants and gives
 * them the stored vertical bounds.
 */
using UnityEngine;
using System.Security.Cryptography;

[SLua.CustomLuaClass]
public class ParticleClip : MonoBehaviour
{
    UIPanel _panel;

    /// <summary>
    /// 设置的时候需要把object的pivot设置为Center, restrictWithinPanel=false
    /// </summary>
    UIRoot _uiroot;
    float minY;
    float maxY;

    // Use this for initialization
    void Start()
    {
        _uiroot = NGUITools.FindInParents<UIRoot>(gameObject);
        _panel = GetComponent<UIPanel>();
        // Computed once at Start; only the y bounds are kept, and later panel moves or resizes are
        // not picked up.
        Vector4 area = CalcClipArea();
        minY = area.y;
        maxY = area.w;
    }

    public void DoClip(Transform trans)
    {
        Renderer[] renderers = trans.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; i++)
        {
            // Works on renderer.materials, the per-renderer material instances, so shared assets
            // keep their shaders.
            for (int j = 0; j < renderers[i].materials.Length; j++)
            {
                Material materialInstance = renderers[i].materials[j];
                string shaderName = materialInstance.shader.name;
                // Only these four built-in particle shaders are swapped; materials with any other
                // shader are left alone.
                if (shaderName == "Particles/Additive"
                    || shaderName == "Particles/Alpha Blended"
                    || shaderName == "Mobile/Particles/Additive"
                    || shaderName == "Mobile/Particles/Alpha Blended"
                    )
                {
                    // Depends on a shader with the same name plus "_Clip" being found at runtime.
                    Shader shader = Shader.Find(shaderName + "_Clip");
                    materialInstance.shader = shader;
                    materialInstance.SetFloat("_MinY", minY);
                    materialInstance.SetFloat("_MaxY", maxY);
                }
            }
        }
    }
    /// <summary>
    /// 坐标系不一致，需要转换
    /// </summary>
    /// <returns></returns>
    private Vector4 CalcClipArea()
    {
        Vector4 region = _panel.finalClipRegion;
        Vector4 edges = new Vector4();
        // finalClipRegion holds the centre in x,y and the size in z,w. For example, centre (0,0)
        // and size (400,300) give a y range of -150 to 150.
        edges.x = region.x - region.z * 0.5f;
        edges.y = region.y - region.w * 0.5f;
        edges.z = region.x + region.z * 0.5f;
        edges.w = region.y + region.w * 0.5f;
        Vector3 relative = _panel.transform.position - _uiroot.transform.position;
        float halfHeight = 1.0f;
        float height = halfHeight * 2f;
        // Maps the UIRoot's activeHeight to 2 units. For example, activeHeight 720 turns an edge
        // at 150 into 150*2/720 ≈ 0.417.
        float unitRatio = height / _uiroot.activeHeight;

        Vector4 area = new Vector4();
        area.x = relative.x + edges.x * unitRatio;
        area.y = relative.y + edges.y * unitRatio;
        area.z = relative.x + edges.z * unitRatio;
        area.w = relative.y + edges.w * unitRatio;
        return area;
    }
}
