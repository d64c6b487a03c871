/*
 * Plays a flipbook on a flat quad by swapping its UVs to successive atlas sprites whose names
 * share a prefix. The atlas comes from the pool by name or loads asynchronously, and its material
 * then goes on the renderer. Update rebuilds the sorted sprite list when it is empty and advances
 * frames at fps. CalculateUV builds the mesh lazily, sized to the current sprite, and then writes
 * that sprite's UV rectangle. SetSpritePrefix and ClearMesh drop the mesh, and ClearReference with
 * GetAtlas releases and reacquires the atlas by name.
 */
using UnityEngine;
using CLoader;
using SLua;
using System;
using System.Collections.Generic;

[CustomLuaClassAttribute]
[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshFilter))]
public class CMeshRenderAnimation : MonoBehaviour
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

    public bool playing = false;

    public UIAtlas atlas;
    private string m_atlasName = string.Empty;

    public string spritePrefix = string.Empty;
    private List<UISpriteData> m_sprites = new List<UISpriteData>();

    /// <summary>
    /// Pixels per world unit: a 64 pixel wide sprite makes a 0.64 unit wide mesh.
    /// </summary>
    public const float PIXELS_RATE_TO_UNITY = 100;

    public int renderQueue;

    public int fps = 30;
    public bool loop = true;
    /// <summary>
    /// Unspent time carried between frames, in seconds, consumed in steps of 1 / fps.
    /// </summary>
    private float m_delta = 0f;
    private int m_index = 0;
    /// <summary>
    /// Goes false when a non-looping animation passes its last sprite, which halts frame advance
    /// while playing stays true.
    /// </summary>
    private bool m_active = true;
    private Mesh m_mesh;
    private int m_meshUVCount;
    private Vector2[] m_uvList = new Vector2[4];
    private UISpriteData m_uvSpriteData;
    private Rect m_uvRect;
    private Vector2 m_uvBegin;
    private Vector2 m_uvEnd;

    private void Awake()
    {
        meshRenderer = GetComponent<MeshRenderer>();
        meshFilter = GetComponent<MeshFilter>();

        if (Application.isPlaying) {
            GetAtlas();
        }
    }

    /// <summary>
    /// Builds a flat grid in the XZ plane, centred on the origin, from meshSizeX, meshSizeZ and
    /// meshSegment; the default -90 on X then turns it into the XY plane.
    /// </summary>
    [ContextMenu("Reset Mesh")]
    void CreateMesh()
    {
        Vector3[] v = SetVertives();
        Vector2[] u = SetUVs();
        int[] t = SetTriangles();
        m_meshUVCount = u.Length;
        m_mesh = new Mesh();
        m_mesh.vertices = v;
        m_mesh.uv = u;
        m_mesh.triangles = t;

        m_mesh.RecalculateNormals();
        m_mesh.RecalculateBounds();

        if (meshFilter == null) {
            meshFilter = GetComponent<MeshFilter>();
        }

        meshFilter.mesh = m_mesh;

        meshFilter.transform.localEulerAngles = meshEulerAngles;
    }

    /// <summary>
    /// Lays vertices out row by row with X varying fastest; with one segment and size 1 they are
    /// (-0.5,0,-0.5), (0.5,0,-0.5), (-0.5,0,0.5), (0.5,0,0.5), the order SetUV relies on.
    /// </summary>
    Vector3[] SetVertives() {
        Vector3[] res = new Vector3[(meshSegment + 1) * (meshSegment + 1)];

        int cur = 0;

        float segmentSizeX = meshSizeX / meshSegment;
        float segmentSizeZ = meshSizeZ / meshSegment;
        float halfSizeX = meshSizeX / 2;
        float halfSizeZ = meshSizeZ / 2;

        for (int i = 0; i < meshSegment + 1; i++) {
            for (int j = 0; j < meshSegment + 1; j++) {
                res[cur] = new Vector3(j * segmentSizeX - halfSizeX, 0, i * segmentSizeZ - halfSizeZ);
                cur++;
            }
        }

        return res;
    }

    /// <summary>
    /// Each vertex gets its grid fraction, so the corners take (0,0), (1,0), (0,1), (1,1) in vertex
    /// order.
    /// </summary>
    Vector2[] SetUVs() {
        Vector2[] res = new Vector2[(meshSegment + 1) * (meshSegment + 1)];

        int cur = 0;

        for (int i = 0; i < meshSegment + 1; i++) {
            for (int j = 0; j < meshSegment + 1; j++) {
                res[cur] = new Vector2((float)j / meshSegment, (float)i / meshSegment);

                cur++;
            }
        }

        return res;
    }

    /// <summary>
    /// Two triangles per cell; for meshSegment 1 the indices are 0,3,1 and 0,2,3.
    /// </summary>
    int[] SetTriangles() {
        int[] res = new int[meshSegment * meshSegment * 6];

        int curIndex = 0;

        for (int i = 0; i < meshSegment; i++) {
            for (int j = 0; j < meshSegment; j++) {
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

    /// <summary>
    /// A repeated name is ignored; a new one drops the current atlas and material before GetAtlas
    /// looks up the new name.
    /// </summary>
    public void SetAtlasName(string name)
    {
        if (name != m_atlasName) {
            m_atlasName = name;
            atlas = null;
            meshRenderer.sharedMaterial = null;
            GetAtlas();
        }
    }

    public void GetAtlas()
    {
        // Does nothing when an atlas is already set or no name is stored; otherwise a pooled atlas
        // is used at once, else the load finishes later in OnAssestLoadedCallBack.
        if (atlas == null && !string.IsNullOrEmpty(m_atlasName)) {
            UIAtlas pooledAtlas = (UIAtlas)CPoolManager.GetInstance().GetDontDestroyObj(m_atlasName);

            if (pooledAtlas)
            {
                atlas = pooledAtlas;
                meshRenderer.sharedMaterial = atlas.spriteMaterial;
                if (renderQueue > 0)
                {
                    // Reading material makes the renderer use its own copy, so the render queue
                    // change does not reach other users of the atlas material.
                    meshRenderer.material.renderQueue = renderQueue;
                }
            }
            else
            {
                CLoaderManager.GetInstance().LoadAsyn(m_atlasName, OnAssestLoadedCallBack, false, false, null, true);    
            }
        }
    }

    private void OnAssestLoadedCallBack(string assetName, UnityEngine.Object obj, object param)
    {
        GameObject go = obj as GameObject;
        UIAtlas loadedAtlas = go != null ? go.GetComponent<UIAtlas>() : null;

        if (loadedAtlas != null) {
            atlas = loadedAtlas;
            meshRenderer.sharedMaterial = atlas.spriteMaterial;
            if (renderQueue > 0)
            {
                meshRenderer.material.renderQueue = renderQueue;
            }
            CPoolManager.GetInstance().CacheDontDestroyObj(assetName, loadedAtlas);
        }
    }

    /// <summary>
    /// Changing the prefix empties the sprite list and destroys the mesh, so the next Update
    /// rebuilds the list and the next CalculateUV builds a mesh sized to the new sprites.
    /// </summary>
    public void SetSpritePrefix(string prefix)
    {
        if (!spritePrefix.Equals(prefix)) {
            spritePrefix = prefix;
            m_sprites.Clear();
            ClearMesh();                
        }
    }

    public void StartPlay() {
        playing = true;
        m_delta = 0;
        m_index = 0;
        m_active = true;
    }

    public void StopPlay() {
        playing = false;
    }

    void Update()
    {
        if (playing) {
            if (atlas == null || UtilString.IsNullOrEmpty(spritePrefix)) {
                return;
            }

            if (UtilArray.IsNullOrEmpty(m_sprites)) {
                RebuildSpriteList();

                if (UtilArray.IsNullOrEmpty(m_sprites)) {
                    DB.LogError("prefix is error!", 0);
                    StopPlay();
                    return;
                }
            }

            // The material is checked every frame because ClearReference or SetAtlasName can null
            // it while the atlas is found again later. Its texture is compared, since with
            // renderQueue set the renderer holds its own copy of the atlas material.
            if (meshRenderer.sharedMaterial == null || meshRenderer.sharedMaterial.mainTexture != atlas.texture) {
                meshRenderer.sharedMaterial = atlas.spriteMaterial;
                if (renderQueue > 0)
                {
                    meshRenderer.material.renderQueue = renderQueue;
                }
            }

            if (m_sprites.Count > 1) {
                if (m_active && fps > 0) {
                    // The step is capped at one second, so a long stall advances about fps frames
                    // at most; e.g. fps 30 and a 0.05 s frame pass one 0.0333 step and carry about
                    // 0.0167.
                    m_delta += Mathf.Min(1f, RealTime.deltaTime);

                    float frameTime = 1f / fps;

                    while (frameTime < m_delta) {
                        m_delta = (frameTime > 0f) ? m_delta - frameTime : 0f;

                        // Passing the last sprite wraps to 0; without loop m_active turns false,
                        // CalculateUV is not called again, and the last drawn sprite stays on
                        // screen.
                        if (++m_index >= m_sprites.Count) {
                            m_index = 0;
                            m_active = loop;
                        }

                        if (m_active) {
                            CalculateUV();
                        }
                    }
                }
            } else {
                // With a single matching sprite it is drawn once and playback stops.
                CalculateUV();
                StopPlay();
            }
        }
    }

    /// <summary>
    /// Collects atlas sprites whose names start with the prefix, or all of them if it is empty, and
    /// sorts by string.CompareTo, so run_1, run_10, run_2 play in that order.
    /// </summary>
    public void RebuildSpriteList()
    {
        m_sprites.Clear();

        List<UISpriteData> list = atlas.spriteList;

        for (int i = 0, imax = list.Count; i < imax; ++i)
        {
            UISpriteData sp = list[i];

            if (string.IsNullOrEmpty(spritePrefix) || sp.name.StartsWith(spritePrefix))
            {
                m_sprites.Add(sp);
            }
        }

        m_sprites.Sort(delegate(UISpriteData x, UISpriteData y) { return x.name.CompareTo(y.name); });
    }

    static Comparison<UISpriteData> co;

    private void CalculateUV()
    {
        m_uvSpriteData = m_sprites[m_index];

        // The first UV update, or the first after ClearMesh, builds the mesh sized to this sprite;
        // later sprites reuse that size.
        if (m_mesh == null) {
            meshSizeX = m_uvSpriteData.width * 1f / PIXELS_RATE_TO_UNITY;
            meshSizeZ = m_uvSpriteData.height * 1f / PIXELS_RATE_TO_UNITY;

            CreateMesh();
        }

        m_uvRect.x = m_uvSpriteData.x;
        m_uvRect.y = m_uvSpriteData.y;
        m_uvRect.width = m_uvSpriteData.width;
        m_uvRect.height = m_uvSpriteData.height;

        // NGUIMath.ConvertToTexCoords turns the sprite's pixel rectangle into 0 to 1 coordinates
        // of the atlas texture.
        m_uvRect = NGUIMath.ConvertToTexCoords(m_uvRect, atlas.texture.width, atlas.texture.height);

        m_uvBegin.x = m_uvRect.x;
        m_uvBegin.y = m_uvRect.y;
        m_uvEnd.x = m_uvRect.x + m_uvRect.width;
        m_uvEnd.y = m_uvRect.y + m_uvRect.height;
        SetUV(m_uvBegin, m_uvEnd);
    }

    /// <summary>
    /// Fills corner UVs in the vertex order of SetVertives: 0 gets uvBegin, 1 the end x, 2 the end
    /// y, 3 uvEnd.
    /// </summary>
    public void SetUV(Vector2 uvBegin, Vector2 uvEnd) {
        for (int i = 0; i < m_meshUVCount; i++) {
            if (i == 0) {
                m_uvList[i] = uvBegin;
            } else if (i == 1) {
                m_uvList[i] = new Vector2(uvEnd.x, uvBegin.y);
            } else if (i == 2) {
                m_uvList[i] = new Vector2(uvBegin.x, uvEnd.y);
            } else if (i == 3) {
                m_uvList[i] = uvEnd;
            }
        }

        meshFilter.mesh.uv = m_uvList;
    }

    public void SaveAtlasName()
    {
        m_atlasName = atlas != null ? atlas.name : null;
    }

    /// <summary>
    /// Drops the atlas and material but keeps m_atlasName, so a later GetAtlas can restore them.
    /// </summary>
    public void ClearReference()
    {
        atlas = null;
        GetComponent<MeshRenderer>().sharedMaterial = null;
    }

    public void ClearMesh()
    {
        if (m_mesh != null) {
            UtilGameObject.DestroySelf(m_mesh);
            m_mesh = null;
        }
    }
}
