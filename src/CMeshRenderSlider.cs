/*
 * Draws a horizontal bar as a quad of width by height pixels and shows the fraction value of it.
 * Update clamps value and acts only when it changes: zero hides the renderer, while a positive
 * value first builds the mesh through CreateMesh and GetRangeX. It then scales the object on X and
 * shifts it left. The mesh and any per-renderer material copies are owned here and destroyed in
 * OnDestroy.
 */
using UnityEngine;
using CLoader;
using SLua;

[CustomLuaClassAttribute]
[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshFilter))]
public class CMeshRenderSlider : MonoBehaviour
{
    [HideInInspector]
    public MeshRenderer meshRenderer;
    [HideInInspector]
    public MeshFilter meshFilter;
    [HideInInspector]
    public float meshSizeX = 1;
    [HideInInspector]
    public float meshSizeZ = 1;
    [HideInInspector]
    public int meshSegment = 1;

    public Vector3 meshEulerAngles = new Vector3(-90, 0, 0);

    /// <summary>
    /// Pixels per world unit: a height of 24 gives a 0.24 unit mesh.
    /// </summary>
    public const float PIXELS_RATE_TO_UNITY = 100;

    public int width;
    public int height;

    /// <summary>
    /// Fill fraction; Update clamps it to 0..1 in place, so a caller writing 1.5 reads back 1.
    /// </summary>
    public float value;

    public int renderQueue;

    private Mesh m_mesh;
    private int m_meshVertCount;
    /// <summary>
    /// Starts at 0, so a value of 0 before any change leaves the renderer as the scene has it.
    /// </summary>
    private float m_lastValue = 0f;
    /// <summary>
    /// Leftmost and rightmost vertex X, found by GetRangeX.
    /// </summary>
    private float m_minX;
    private float m_maxX;
    /// <summary>
    /// Four-entry buffers for rewriting the corners of a one-segment quad.
    /// </summary>
    private Vector3[] m_tmpVer3List = new Vector3[4];
    private Vector3 m_tempVer31;
    private Vector3 m_tempVer32;

    private Vector2[] m_tmpVer2List = new Vector2[4];
    private Vector2 m_tempVer21;
    private Vector2 m_tempVer22;

    private void Awake()
    {
        m_lastValue = 0f;
        meshRenderer = GetComponent<MeshRenderer>();
        meshFilter = GetComponent<MeshFilter>();
    }

    // The mesh and the material copies CreateMesh made belong to this slider alone.
    private void OnDestroy()
    {
        if (m_mesh != null) {
            Destroy(m_mesh);
            if (renderQueue > 0) {
                foreach (Material mat in meshRenderer.materials) Destroy(mat);
            }
        }
    }

    [ContextMenu("Reset Mesh")]
    void CreateMesh()
    {
        // A rebuild destroys the previous mesh first.
        if (m_mesh != null) {
            UtilGameObject.DestroySelf(m_mesh);
        }
        m_mesh = new Mesh();

        m_mesh.vertices = SetVertives();
        m_mesh.uv = SetUVs();
        m_mesh.triangles = SetTriangles();

        m_mesh.RecalculateNormals();
        m_mesh.RecalculateBounds();

        if (meshFilter == null) {
            meshFilter = GetComponent<MeshFilter>();
        }

        meshFilter.mesh = m_mesh;

        // The default -90 on X turns the XZ grid into the XY plane.
        meshFilter.transform.localEulerAngles = meshEulerAngles;

        m_meshVertCount = m_mesh.vertices.Length;

        //sharedMaterial不会清除引用，下次显示前sharedMaterial默认合批渲染，需要显式指定
        if (renderQueue > 0 && !UtilArray.IsNullOrEmpty(meshRenderer.sharedMaterials))
        {
            // Reading materials gives this renderer its own copies, so the queue change does not
            // touch the shared material; OnDestroy destroys those copies.
            for (int i = 0; i < meshRenderer.sharedMaterials.Length; ++i)
            {
                if (meshRenderer.materials[i] != null)
                {
                    meshRenderer.materials[i].renderQueue = renderQueue;
                }
            }
        }
    }

    /// <summary>
    /// Rows of vertices with X varying fastest, centred on the origin; with one segment, indices 0
    /// and 2 are the left corners and 1 and 3 the right.
    /// </summary>
    Vector3[] SetVertives()
    {
        Vector3[] res = new Vector3[(meshSegment + 1) * (meshSegment + 1)];

        int cur = 0;

        float segmentSizeX = meshSizeX / meshSegment;
        float segmentSizeZ = meshSizeZ / meshSegment;
        float halfSizeX = meshSizeX / 2;
        float halfSizeZ = meshSizeZ / 2;

        for (int i = 0; i < meshSegment + 1; i++)
        {
            for (int j = 0; j < meshSegment + 1; j++)
            {
                res[cur] = new Vector3(j * segmentSizeX - halfSizeX, 0, i * segmentSizeZ - halfSizeZ);
                cur++;
            }
        }

        return res;
    }

    /// <summary>
    /// Grid fractions per vertex: (0,0), (1,0), (0,1), (1,1) for one segment.
    /// </summary>
    Vector2[] SetUVs()
    {
        Vector2[] res = new Vector2[(meshSegment + 1) * (meshSegment + 1)];

        int cur = 0;

        for (int i = 0; i < meshSegment + 1; i++)
        {
            for (int j = 0; j < meshSegment + 1; j++)
            {
                res[cur] = new Vector2((float)j / meshSegment, (float)i / meshSegment);

                cur++;
            }
        }

        return res;
    }

    /// <summary>
    /// Two triangles per cell, 0,3,1 and 0,2,3 for one segment.
    /// </summary>
    int[] SetTriangles()
    {
        int[] res = new int[meshSegment * meshSegment * 6];

        int curIndex = 0;

        for (int i = 0; i < meshSegment; i++)
        {
            for (int j = 0; j < meshSegment; j++)
            {
                int rowV = meshSegment + 1;
                int startIndex = j + i * rowV;

                res[curIndex] = startIndex;
                res[curIndex + 1] = startIndex + rowV + 1;
                res[curIndex + 2] = startIndex + 1;

                res[curIndex + 3] = startIndex;
                res[curIndex + 4] = startIndex + rowV;
                res[curIndex + 5] = startIndex + rowV + 1;

                curIndex += 6;
            }
        }

        return res;
    }

    void Update()
    {
        value = Mathf.Clamp01(value);

        // Exact float compare, so any change at all, even a tiny one, reapplies scale and
        // position.
        if (m_lastValue != value)
        {
            if (value > 0)
            {
                if (meshRenderer.enabled == false)
                {
                    meshRenderer.enabled = true;
                }

                // The first positive value builds the mesh at full width; the scale for the value is
                // applied below, for this and every later change.
                if (m_mesh == null)
                {
                    meshSizeX = width * 1f / PIXELS_RATE_TO_UNITY;
                    meshSizeZ = height * 1f / PIXELS_RATE_TO_UNITY;

                    CreateMesh();

                    // GetRangeX must run after CreateMesh sets m_meshVertCount, since it loops
                    // over that many vertices.
                    GetRangeX();
                    m_tmpVer3List[0] = meshFilter.mesh.vertices[0];
                    m_tmpVer3List[2] = meshFilter.mesh.vertices[2];

                    m_tmpVer2List[0] = meshFilter.mesh.uv[0];
                    m_tmpVer2List[2] = meshFilter.mesh.uv[2];

                    // With t fixed at 1, Lerp returns m_maxX, so vertices 1 and 3 sit on the right
                    // edge and their U is set to 1; the left corners 0 and 2 are copied unchanged.
                    m_tempVer31.Set(Mathf.Lerp(m_minX, m_maxX, 1f), meshFilter.mesh.vertices[1].y, meshFilter.mesh.vertices[1].z);
                    m_tempVer32.Set(Mathf.Lerp(m_minX, m_maxX, 1f), meshFilter.mesh.vertices[3].y, meshFilter.mesh.vertices[3].z);

                    m_tmpVer3List[1] = m_tempVer31;
                    m_tmpVer3List[3] = m_tempVer32;

                    meshFilter.mesh.vertices = m_tmpVer3List;

                    m_tempVer21.Set(1f, meshFilter.mesh.uv[1].y);
                    m_tempVer22.Set(1f, meshFilter.mesh.uv[3].y);

                    m_tmpVer2List[1] = m_tempVer21;
                    m_tmpVer2List[3] = m_tempVer22;

                    meshFilter.mesh.uv = m_tmpVer2List;

                    meshFilter.mesh.RecalculateBounds();
                }

                // The bar shrinks by scaling X and shifting left by half the lost width, e.g.
                // width 200 (a 2 unit mesh) and value 0.6 give scale 0.6 and x -0.4, which keeps
                // the left edge fixed.
                transform.localScale = new Vector3(value, transform.localScale.y, transform.localScale.z);
                transform.localPosition = new Vector3(-(1f - value) * meshSizeX * 0.5f, transform.localPosition.y, transform.localPosition.z);
            }
            else
            {
                // Zero hides the bar without touching scale or position, which keep the last
                // positive value's settings.
                meshRenderer.enabled = false;
            }

            m_lastValue = value;
        }
    }

    /// <summary>
    /// The scan starts from sentinels of plus and minus 1000, so any vertex inside that range
    /// replaces them; e.g. a 2 unit mesh gives -1 and 1.
    /// </summary>
    private void GetRangeX()
    {
        m_minX = 1000f;
        m_maxX = -1000f;

        for (int i = 0; i < m_meshVertCount; i++)
        {
            if (meshFilter.mesh.vertices[i].x < m_minX)
            {
                m_minX = meshFilter.mesh.vertices[i].x;
            }

            if (meshFilter.mesh.vertices[i].x > m_maxX)
            {
                m_maxX = meshFilter.mesh.vertices[i].x;
            }
        }
    }
}
