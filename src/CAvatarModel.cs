using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows a character model inside a UI view: loads the avatar prefab under this object, plays its
/// clips through CAvatar, applies parts, turns it on drag and sends a script event on click (the
/// object needs a collider for NGUI's OnDrag/OnClick).
/// </summary>
[SLua.CustomLuaClass]
public class CAvatarModel : MonoBehaviour
{
    /// <summary>Degrees turned per pixel dragged.</summary>
    public float speedRoate = 0.5f;
    /// <summary>Model loaded at Start when no other was asked for.</summary>
    public string initAssetName = string.Empty;
    public bool canRotate = true;
    public bool canClick = false;
    public string targetKey = string.Empty;
    public string eventID = string.Empty;
    /// <summary>Render queue given to the model's materials when it loads; 0 keeps theirs.</summary>
    public int efxRenderQueue = 0;
    /// <summary>Called with this view once a model is loaded and placed.</summary>
    public EVENT_ELEMENT callback;

    private string m_assetName = string.Empty;
    private string m_aniName = string.Empty;
    private EVENT_ELEMENT m_aniCallback;
    private string m_layerName = "avatarUI";
    private bool m_isActive = true;
    private float m_size = 0f;
    private Vector3 m_loadedScale = Vector3.one;
    private GameObject m_model;
    private CAvatar m_cavatar;
    private List<CAvatarElementData> m_elements = new List<CAvatarElementData>();

    void Start()
    {
        if (m_model == null && string.IsNullOrEmpty(m_assetName) && !string.IsNullOrEmpty(initAssetName))
        {
            assetName = initAssetName;
        }
    }

    /// <summary>Loads this model in place of the current one; empty just clears.</summary>
    public string assetName
    {
        set
        {
            ClearModel();
            m_assetName = value == null ? string.Empty : value;
            if (m_assetName != string.Empty)
            {
                string path = CDefaultAssetManager.getInstance().CheckAsset(m_assetName);
                CLoaderManager.GetInstance().LoadAsyn(path, LoadFinish, true, false, m_assetName, true);
            }
        }
    }

    /// <summary>Clip to play, now or once the model is loaded.</summary>
    public string aniName
    {
        set { Play(value, null); }
    }

    public string layerName
    {
        set
        {
            m_layerName = value;
            if (m_model != null)
            {
                SetGameObjectLayer(m_model, m_layerName);
            }
        }
    }

    /// <summary>A part for the model, applied now or once it is loaded.</summary>
    public CAvatarElementData UpdateElement
    {
        set
        {
            if (m_cavatar != null)
            {
                ApplyElement(value);
            }
            else
            {
                m_elements.Add(value);
            }
        }
    }

    /// <summary>Shows or hides the model.</summary>
    public bool isActive
    {
        get { return m_isActive; }
        set
        {
            m_isActive = value;
            if (m_model != null)
            {
                m_model.SetActive(value);
            }
        }
    }

    public CAvatar getCavatar()
    {
        return m_cavatar;
    }

    public void Play(string clip, EVENT_ELEMENT cb)
    {
        m_aniName = clip;
        m_aniCallback = cb;
        if (m_cavatar != null && !string.IsNullOrEmpty(clip))
        {
            m_aniCallback = null;
            m_cavatar.animationMotion.play(clip, cb);
        }
    }

    public void SetSize(float size)
    {
        m_size = size;
        if (m_model != null)
        {
            m_model.transform.localScale = Vector3.one * size;
        }
    }

    /// <summary>Back to the scale the model had when it loaded.</summary>
    public void ResetSize()
    {
        m_size = 0f;
        if (m_model != null)
        {
            m_model.transform.localScale = m_loadedScale;
        }
    }

    /// <summary>Sets the render queue of every material under the object (an effect, for example).</summary>
    public void SetGuangHunRenderQueue(GameObject go, int queue)
    {
        if (go == null)
        {
            return;
        }
        foreach (Renderer r in go.GetComponentsInChildren<Renderer>(true))
        {
            foreach (Material m in r.materials)
            {
                if (m != null)
                {
                    m.renderQueue = queue;
                }
            }
        }
    }

    public void SetGameObjectLayer(GameObject go, string layer)
    {
        int value = LayerMask.NameToLayer(layer);
        if (go != null && value >= 0)
        {
            SetLayer(go.transform, value);
        }
    }

    public void SetMaterialShader(string shaderName)
    {
        Shader shader = Shader.Find(shaderName);
        if (m_model == null || shader == null)
        {
            return;
        }
        foreach (Renderer r in m_model.GetComponentsInChildren<Renderer>(true))
        {
            foreach (Material m in r.materials)
            {
                if (m != null)
                {
                    m.shader = shader;
                }
            }
        }
    }

    /// <summary>Removes the model; a load still on its way is dropped when it arrives.</summary>
    public void ClearModel()
    {
        if (m_model != null)
        {
            Destroy(m_model);
        }
        m_model = null;
        m_cavatar = null;
        m_assetName = string.Empty;
        m_elements.Clear();
    }

    private void LoadFinish(string path, Object obj, object param)
    {
        GameObject go = obj as GameObject;
        if (go == null)
        {
            return;
        }
        if (!this || (string)param != m_assetName || m_model != null)
        {
            Destroy(go);
            return;
        }

        m_model = go;
        m_cavatar = go.GetComponent<CAvatar>();
        if (m_cavatar == null)
        {
            m_cavatar = go.AddComponent<CAvatar>();
        }
        Transform t = go.transform;
        t.SetParent(transform, false);
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        m_loadedScale = t.localScale;
        if (m_size > 0f)
        {
            t.localScale = Vector3.one * m_size;
        }
        SetGameObjectLayer(go, m_layerName);
        if (efxRenderQueue > 0)
        {
            SetGuangHunRenderQueue(go, efxRenderQueue);
        }
        go.SetActive(m_isActive);

        foreach (CAvatarElementData data in m_elements)
        {
            ApplyElement(data);
        }
        m_elements.Clear();
        Play(m_aniName, m_aniCallback);

        if (callback != null)
        {
            callback(this);
        }
    }

    private void ApplyElement(CAvatarElementData data)
    {
        if (data == null)
        {
            return;
        }
        m_cavatar.InitElementUpdate();
        m_cavatar.avatarElementUpdate.SetData(data);
    }

    private static void SetLayer(Transform t, int layer)
    {
        t.gameObject.layer = layer;
        for (int i = 0; i < t.childCount; i++)
        {
            SetLayer(t.GetChild(i), layer);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (canRotate && m_model != null)
        {
            m_model.transform.Rotate(Vector3.up, -delta.x * speedRoate, Space.Self);
        }
    }

    void OnClick()
    {
        if (canClick)
        {
            CMonUIManager.getInstance().sendEvent(eventID, gameObject, targetKey, name);
        }
    }
}
