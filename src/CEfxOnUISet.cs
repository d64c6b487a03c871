/*
 * Hosts one UI particle effect under this object, loaded either from Resources or asynchronously
 * through the loader manager. Once loaded, the effect is reparented here, moved to the configured
 * layer and played through an FXController. OnHandleChange compares exfScale and renderQueue with
 * the last applied values and reapplies only what changed. Update sends eventID when a touch
 * raycast hits this object's collider, and sends finshEventID once after the controller stops
 * playing. clearEfx resets the cached state so the next effect is scaled and queued from scratch.
 */
using UnityEngine;

[SLua.CustomLuaClass]
public class CEfxOnUISet : MonoBehaviour {

    public float exfScale = 1f;
    public int renderQueue = 3500;
    public bool canClick = false;
    public string targetKey = string.Empty;
    public string eventID = string.Empty;
    public string finshEventID = string.Empty;

    /// <summary>
    /// Called only after an asynchronous load finishes and the effect is installed;
    /// LoadResourceAsset and SetEfx do not call it.
    /// </summary>
    public EVENT_VOID onLoadFinish = null;

    /// <summary>
    /// Render queue last applied. It is zero after clearEfx or a refresh, so any nonzero
    /// renderQueue is applied again.
    /// </summary>
    private int preRenderQ;
    /// <summary>
    /// exfScale value last applied. OnHandleChange divides by it, so it is reset to 1 whenever a
    /// new effect starts from its authored scale.
    /// </summary>
    private float preScaleValue = 1f;
    /// <summary>
    /// Set once InitEfx has installed an effect; every check in Update waits on it.
    /// </summary>
    private bool isOnLoadExf = false;
    private string m_assetName = string.Empty;
    [HideInInspector]
    public bool isLoading = false;
    private string m_layerName = "avatarUI";

    public bool IsSharedMat = true;
    private GameObject m_GO = null;
    private RaycastHit hit;

    private Vector3 tmpScale = new Vector3();
    /// <summary>
    /// Factor last passed to ScaleEfx. Particle values are multiplied by the ratio of the new
    /// factor to this one, so repeated calls do not stack.
    /// </summary>
    private float preScaleFactor = 1f;
    private FXController fxController = null;
    /// <summary>
    /// Makes the finish event fire once per play. It is cleared when the effect is shown again or a
    /// new effect loads.
    /// </summary>
    private bool isSend = false;

    void Update()
    {
        if (isOnLoadExf)
        {
            if (canClick && InputMotion.TouchInput())
            {
                ClickModel(InputMotion.TouchPosition0);
            }

            // Fires only after playback stops; with no FXController nothing is sent.
            if (!isSend && fxController != null && fxController.IsPlay == false)
            {
                isSend = true;
                if (!string.IsNullOrEmpty(finshEventID))
                {
                    // send loadfnish event
                    CMonUIManager.getInstance().sendEvent(finshEventID, gameObject, targetKey, name);
                }
            }
        }
    }

    /// <summary>
    /// 点击捕获
    /// </summary>
    /// <param name="pPos"></param>
    void ClickModel(Vector3 pPos)
    {
        if (!string.IsNullOrEmpty(eventID))
        {
            Ray ray = CCamera.getInstance().uiCamera.ScreenPointToRay(pPos);
            // The raycast tests only the Back2d layer, so this object needs a collider on that
            // layer to receive clicks.
            LayerMask layerMask = 1 << LayerMask.NameToLayer("Back2d");
            // The hit collider must belong to this object itself, not to the effect or another
            // child.
            if (Physics.Raycast(ray, out hit, 5000f , layerMask.value) && hit.collider.gameObject == gameObject)
            {
                CMonUIManager.getInstance().sendEvent(eventID, gameObject, targetKey, name);
            }
        }
    }
    /// <summary>
    /// 强制设置缩放
    /// </summary>
    /// <param name="pValue"></param>
    public void ForceScaleEfx(float pValue)
    {
        if (m_GO == null)
            return;

        // Uses a base of 360 per unit, so pValue 0.5 gives localScale (180,180,180). Particle
        // values are multiplied by pValue against their current constants, and the cached values
        // used by OnHandleChange are left unchanged.
        tmpScale.x = 360.0f * pValue;
        tmpScale.y = tmpScale.x;
        tmpScale.z = tmpScale.x;
        m_GO.transform.localScale = tmpScale;

        ParticleSystem[] particleSystems = m_GO.GetComponentsInChildren<ParticleSystem>(true);
        foreach (ParticleSystem particles in particleSystems)
        {
            // Each system is stopped, edited and started again, so its playback restarts.
            particles.Stop();

            ParticleSystem.MainModule main = particles.main;
            // Reading .constant and assigning a float leaves each of these properties in constant
            // mode.
            main.startSpeed = pValue * main.startSpeed.constant;
            main.startSize = pValue * main.startSize.constant;
            main.gravityModifier = pValue * main.gravityModifier.constant;
            main.startRotation = pValue * main.startRotation.constant;

            particles.Play();
        }
    }

    public void SetRenderQueue(int queue)
    {
        if(m_GO == null)
            return;

        // 获取所有渲染组件
        Renderer[] renderers = m_GO.GetComponentsInChildren<Renderer>(true);
        // 遍历设置渲染队列
        foreach (var render in renderers)
        {
            int materialCount = 0;
            if (render != null)
            {
                // Shared materials are edited in place, which affects every object using them.
                // Otherwise material and materials give per-renderer instances.
                if (IsSharedMat)
                {
                        // On particle renderers only the first material is changed.
                        if (render is ParticleSystemRenderer)
                        {
                            if (render.sharedMaterial != null)
                            {
                                render.sharedMaterial.renderQueue = queue;
                            }
                        }
                        else
                        {
                            materialCount = render.sharedMaterials.Length;
                            for (int j = 0; j < materialCount; j++)
                            {
                                if (render.sharedMaterials[j] != null)
                                {
                                    render.sharedMaterials[j].renderQueue = queue;
                                }
                            }
                        }
                }
                else
                {
                    if (render is ParticleSystemRenderer)
                    {
                        render.material.renderQueue = queue;
                    }
                    else
                    {
                        materialCount = render.materials.Length;
                        for (int j = 0; j < materialCount; j++)
                        {
                            if (render.materials[j] != null)
                            {
                                render.materials[j].renderQueue = queue;
                            }
                        }
                    }
                }
            }
        }
    }

    public void setEfxActive(bool pBool , bool isRefreshRenderQ = false)
    {
        // Showing the effect again allows the finish event to be sent once more.
        if (pBool)
        {
            isSend = false;
        }

        if (m_GO != null)
        {
            m_GO.SetActive(pBool);
            if (pBool && fxController != null)
            {
                fxController.enabled = true;
                fxController.play();
            }
        }

        // With preScaleValue reset to 1, scale is reapplied only when exfScale differs from 1.
        // Setting preRenderQ to 0 always forces the render queue to be set again.
        if (isRefreshRenderQ)
        {
            // 解决在scroll view中渲染队列设置不了bug
            preScaleValue = 1f;
            preRenderQ = 0;
            OnHandleChange();
        }
    }

    public void LoadResourceAsset(string pName)
    {
        m_assetName = pName;
        // Synchronous load. SetEfx replaces any current effect, but onLoadFinish is not raised.
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(pName));
        SetEfx(go);
    }

    public string assetName
    {
        get
        {
            return m_assetName;
        }
        // Assigning a non-empty name starts an asynchronous load; null or empty only clears the
        // effect.
        set
        {
            if (m_GO != null)
            {
                clearEfx();
            }
            m_assetName = value;
            if (m_assetName != null && m_assetName != string.Empty)
            {
                // LoadAsynFinish compares the returned name with m_assetName, so a newer
                // assignment causes older results to be destroyed on arrival.
                CLoaderManager.GetInstance().LoadAsyn(m_assetName, LoadAsynFinish, true, false);
                isLoading = true;
            }
            else
            {
                clearEfx();
            }
        }
    }

    //异步读取完毕
    private void LoadAsynFinish(string assetName, UnityEngine.Object obj, object pEventInfo)
    {
        // The Unity object checks fail once this component is destroyed; in that case, or for a
        // result whose name is no longer current, the loaded object is destroyed.
        if (this && this.transform && assetName == m_assetName)
        {
            isSend = false;
            SetEfx((GameObject)obj);
            isLoading = false;
            if (onLoadFinish != null)
            {
                onLoadFinish();
            }
        }
        else
        {
            Destroy(obj);
        }
    }

    public void SetEfx(GameObject pGo)
    {
        // Only one effect is kept, so the previous one is destroyed before the new one is adopted.
        if (m_GO != null)
        {
            GameObject.Destroy(m_GO);
            m_GO = null;
        }
        m_GO = pGo;
        InitEfx();
    }

    private void InitEfx()
    {
        if (m_GO != null && this.transform != null)
        {
            // Moves the whole effect hierarchy to layerName (avatarUI by default) and gives the
            // FXController the same layer.
            Util.ChangeLayer(m_GO, layerName);
            
            fxController = m_GO.GetComponent<FXController>();
            if (fxController == null)
            {
                fxController = m_GO.AddComponent<FXController>();
            }
            fxController.layer = layerName;
            fxController.dontRecycle = true;
            fxController.playByFn(null);

            m_GO.transform.parent = this.transform;
            m_GO.transform.localPosition = Vector3.zero;
            m_GO.transform.localEulerAngles = Vector3.zero;
            // With exfScale of 1 and a reset cache, the prefab keeps its own scale, because
            // OnHandleChange also skips scaling in that case.
            if (exfScale != 1)
            {
                m_GO.transform.localScale = Vector3.one;
            }
            m_GO.name = "ui_efxObj";
            isOnLoadExf = true;

            OnHandleChange();
        }
    }

    void OnHandleChange()
    {
        if (m_GO == null || fxController == null)
            return;

        if (preScaleValue != exfScale && exfScale > 0f)
        {
            // Scale is relative to the last applied value. With preScaleValue 1 and exfScale 2,
            // the factor is 2 and localScale becomes 720; a later exfScale of 3 gives a factor of
            // 1.5 and 540.
            float fEffectScale = exfScale / preScaleValue;
            tmpScale.x = 360.0f * fEffectScale;
            tmpScale.y = tmpScale.x;
            tmpScale.z = tmpScale.x;
            m_GO.transform.localScale = tmpScale;
            ScaleEfx(fEffectScale);
            preScaleValue = exfScale;
        }

        if (renderQueue != preRenderQ)
        {
            SetRenderQueue(renderQueue);
            preRenderQ = renderQueue;
        }
    }

    private void ScaleEfx(float pValue)
    {
        if(m_GO == null)
            return;

        ParticleSystem[] particleSystems = m_GO.GetComponentsInChildren<ParticleSystem>(true);
        // Divides out the previous factor, so particle values end up multiplied by pValue overall.
        // For example, calls with 2 then 1.5 multiply by 2, then by 0.75.
        float scaleValue = pValue / preScaleFactor;
        foreach (ParticleSystem particles in particleSystems)
        {
            particles.Stop();

            ParticleSystem.MainModule main = particles.main;
            main.startSpeed = scaleValue * main.startSpeed.constant;
            main.startSize = scaleValue * main.startSize.constant;
            main.gravityModifier = scaleValue * main.gravityModifier.constant;
            main.startRotation = scaleValue * main.startRotation.constant;

            particles.Play();
        }
        preScaleFactor = pValue;
    }

    public void clearEfx()
    {
        // All caches return to their defaults; isLoading is left unchanged.
        if (m_GO != null)
        {
            GameObject.Destroy(m_GO);
        }
        fxController = null;
        isOnLoadExf = false;
        preScaleValue = 1f;
        preRenderQ = 0;
        preScaleFactor = 1f;
        // Clearing the name also makes any pending asynchronous result mismatch and be destroyed.
        m_assetName = string.Empty;
    }

    public string layerName
    {
        get
        {
            return m_layerName;
        }
        set
        {
            m_layerName = value;
        }
    }

    public GameObject efxObj
    {
        get
        {
            return m_GO;
        }
    }
}
