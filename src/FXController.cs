/*
 * Runs one pooled effect object as a unit. Awake copies settings from FXControllerData and
 * destroys that component, caches the transform, child BaseEffects, particle systems and
 * CEffectMove, and swaps configured textures into materials. play() restores the stored pose and
 * layer from an EfxOrder and plays every child effect. Unless IsLoop is set, it also enables this
 * component, so Update times out after duration, runs the order's callback and calls Recycle. The
 * enabled flag doubles as the running state exposed by IsPlay. Skill effects adjust
 * CEfxManager.curShowCount when disabled, re-enabled or recycled.
 */
using System;
using UnityEngine;
using CLoader;
using SLua;

[CustomLuaClass]
public class FXController : MonoBehaviour
{
    /// <summary>
    /// Marks effects counted in CEfxManager.curShowCount: the count drops on recycle or an outside
    /// disable, and rises again on re-enable.
    /// </summary>
    [HideInInspector]
    public bool isSkill = false;
    /// <summary>
    /// When true, stop() deactivates the whole object, not only this component.
    /// </summary>
    public bool remove_parent = true;
    public float duration = 2.0f;
    /// <summary>
    /// Kept out of the pool: Recycle only stops it.
    /// </summary>
    public bool dontRecycle = false;

    /// <summary>
    /// Loop effects leave this component disabled after play, so Update never times them out.
    /// </summary>
    public bool IsLoop = false;

    public bool IsPlay
    {
        get { return enabled; }
    }

    /// <summary>
    /// With this set, every OnEnable plays the effect again.
    /// </summary>
    public bool PlayOnActive = true;

    public CEffectMove m_efxMove;
    public BaseEffect[] childrenEfxSet;

    [DoNotToLua]
    public Material[] mListMaterial;//材质列表
    [DoNotToLua]
    public string[] mListProperty;//特效预设动态替换纹理信息
    [DoNotToLua]
    public string[] mListTextureName;

    public void playEffect()
    {
        if (childrenEfxSet != null)
        {
            for (int i = 0; i < childrenEfxSet.Length; i++)
            {
                if (childrenEfxSet[i])
                {
                    // play reads efxOrder before calling this, which creates m_efxOrder; a direct
                    // call needs it already set.
                    childrenEfxSet[i].layer = m_efxOrder.layer;
                    childrenEfxSet[i].play();
                }
            }
        }
    }

    public void resetEffect()
    {
        if (childrenEfxSet != null)
        {
            for (int i = 0; i < childrenEfxSet.Length; i++)
            {
                if (childrenEfxSet[i])
                {
                    childrenEfxSet[i].stop();
                }
            }
        }
    }

    /// <summary>
    /// stop may deactivate the object. play then reactivates it, and through OnEnable with
    /// PlayOnActive it may run a second time.
    /// </summary>
    public void rePlay()
    {
        isRecycle = false;
        stop();
        play();
    }

    /// <summary>
    /// Plays a named clip on the Animation of go, cross-fading from the current clip when asked.
    /// </summary>
    public void PlayAnim(GameObject go, string name, bool isCrossFade)
    {
        Animation ani = go.GetComponent<Animation>();
        if (isCrossFade)
        {
            ani.CrossFade(name);
        }
        else
        {
            ani.Play(name);
        }
    }

    public Transform m_transform;

    /// <summary>
    /// Pose, layer, key and callback for the current use; created lazily from the transform's own
    /// pose.
    /// </summary>
    private EfxOrder m_efxOrder = null;

    /// <summary>
    /// Seconds since play, compared with duration in Update.
    /// </summary>
    float m_flifeTime_buf = 0f;
    /// <summary>
    /// Set while the effect is handed back; stops Recycle from running twice and keeps OnDisable
    /// from lowering the count.
    /// </summary>
    bool isRecycle = false;
    /// <summary>
    /// Set when the object was disabled outside Recycle, so OnEnable knows to count a skill effect
    /// again.
    /// </summary>
    bool isDisable = false;

    /// <summary>
    /// 解决UGUI问题
    /// </summary>
    /// <param name="renderQueue"></param>
    public void SetRenderQAfterNgui(int renderQueue)
    {
        // Defers the work by one frame through TimeManager, passing the queue as the callback
        // argument.
        TimeManager.RunAfterFrame(1, SetRenderQAfterNguiSchedule, renderQueue);
    }

    private void SetRenderQAfterNguiSchedule(System.Object param)
    {
        // Unity's overloaded == reports a destroyed component as null, which can happen during the
        // frame wait.
        if (this == null || this.gameObject == null)
            return;

        int renderQueue = (int)param;
        var renderArr = this.GetComponentsInChildren<Renderer>(true);
        foreach (var renderer in renderArr)
        {
            if (renderer == null)
                continue;
            if (renderer is ParticleSystemRenderer)
            {
                // Particle renderers get the queue on their main material only.
                renderer.material.renderQueue = renderQueue;
            }
            else
            {
                var len = renderer.materials.Length;
                var mats = renderer.materials;
                for (int i = 0; i < len; i++)
                {
                    if (mats[i] == null)
                        continue;

                    // Skinned renderers with a UV scroll effect draw one queue later, so 3000
                    // becomes 3001.
                    if ((renderer is SkinnedMeshRenderer) && renderer.GetComponent<Efx_RenderUVOffset>() != null)
                    {
                        renderer.materials[i].renderQueue = renderQueue + 1;
                    }
                    else
                    {
                        renderer.materials[i].renderQueue = renderQueue;
                    }
                }
            }
        }
    }

    public void play()
    {
        isRecycle = false;
        // Uses the efxOrder property, not the field, so the order is created on first play from
        // the current pose.
        this.gameObject.transform.localPosition = efxOrder.pos;
        this.gameObject.transform.localEulerAngles = efxOrder.Euler;
        this.fxTransform.localScale = efxOrder.scale;
        playEffect();

        m_flifeTime_buf = 0;
        // Non-loop effects enable this component so they time out; loop effects run until stopped
        // or recycled elsewhere.
        enabled = !IsLoop;
        if (fxTransform.gameObject.layer != LayerMask.NameToLayer(efxOrder.layer))
        {
            Util.ChangeLayer(m_transform.gameObject, efxOrder.layer);
        }

        // Activating an inactive object fires OnEnable while this component is enabled, and with
        // PlayOnActive that runs play once more.
        if(!this.gameObject.activeSelf)
        {
            this.gameObject.SetActive(true);
        }
    }

    public void playByFn(EVENT_ELEMENT pCallback = null)
    {
        setEfxOrder();
        // The callback runs from Update when duration runs out and receives m_efxOrder.param.
        m_efxOrder.callback = pCallback;
        play();
    }

    public void stop()
    {
        resetEffect();

        // Deactivating the object while the component is still enabled lets OnDisable adjust the
        // skill count before enabled is cleared.
        if(remove_parent)
            this.gameObject.SetActive(false);
        enabled = false;
    }

    public void Recycle(bool isStop = true)
    {
        // Objects that must not be pooled are only stopped, and neither the pool nor the manager
        // sees them.
        if (dontRecycle)
        {
            if (isStop)
            {
                stop();
            }

            return;
        }

        // Repeated calls are ignored until play clears the flag, so the count and the pool are
        // changed once.
        if(isRecycle)
            return;

        isRecycle = true;
        if(efxOrder != null)
            efxOrder.reset();

        if(isSkill)
        {
            CEfxManager.getInstance().curShowCount--;
        }

        // With isStop false the cache container is skipped, but the effect still goes to
        // CEfxManager.Recycle with that flag.
        if(isStop)
            CPoolManager.GetInstance().AddCacheGoContainer(m_transform.gameObject);
        CEfxManager.getInstance().Recycle(this, isStop);
    }

    public void scaleParticlesEffect(float pScale)
    {
        if (m_particles == null)
        {
            m_particles = m_transform.GetComponentsInChildren<ParticleSystem>(true);
        }
        ParticleSystem ps;
        ParticleSystem.MainModule pm;
        for (int i = 0; i < m_particles.Length; i++)
        {
            ps = m_particles[i];
            pm = ps.main;
            // Dividing by the previous factor recovers the base value before the new one is
            // applied: startSize 2 scaled to 0.5 gives 1, then scaled to 2 gives 4. Only the
            // constant part of each setting is read.
            pm.startSize = pScale * (pm.startSize.constant / m_preScaleFactor);
            pm.startSpeed = pScale * (pm.startSpeed.constant / m_preScaleFactor);
            pm.startRotation = pScale * (pm.startRotation.constant / m_preScaleFactor);
        }

        m_preScaleFactor = pScale;
    }

    /// <summary>
    /// Runs initInfo on first use, so callers before Awake still get the transform and caches.
    /// </summary>
    public Transform fxTransform
    {
        get
        {
            if (m_transform == null)
                initInfo();

            return m_transform;
        }
    }
    public string layer
    {
        // Reports Default until an order exists.
        get { return m_efxOrder == null ? "Default" : m_efxOrder.layer; }
        set 
        {
            // Also copies the layer to child effects so that their own play() applies it.
            setEfxOrder();
            m_efxOrder.layer = value;
            if (childrenEfxSet != null)
            {
                for (int i = 0; i < childrenEfxSet.Length; i++)
                {
                    if (childrenEfxSet[i] && childrenEfxSet[i].layer != value)
                        childrenEfxSet[i].layer = value;
                }
            }
                
        }
    }
    public string key { get { return m_efxOrder == null ? string.Empty : m_efxOrder.key; } }

    public EfxOrder efxOrder 
    { 
        get 
        {
            if(m_efxOrder == null)
                setEfxOrder();
            return m_efxOrder; 
        } 
        set
        {
            m_efxOrder = value;
        }
    }

    /// <summary>
    /// Snapshots the local pose only once, so later plays restore that first pose unless the order
    /// is replaced.
    /// </summary>
    private void setEfxOrder()
    {
        if (m_efxOrder != null)
            return;
        m_efxOrder = new EfxOrder();
        m_efxOrder.pos = fxTransform.localPosition;
        m_efxOrder.Euler = fxTransform.localEulerAngles;
        m_efxOrder.scale = fxTransform.localScale;
    }

    private void initInfo()
    {
        if (transform != null)
        {
            m_transform = transform;
            // Keeps a list supplied by FXControllerData or the inspector; otherwise takes every
            // BaseEffect in the children, active or not.
            if (childrenEfxSet == null || childrenEfxSet.Length == 0)
                childrenEfxSet = gameObject.GetComponentsInChildren<BaseEffect>(true);
            if (m_particles == null)
            {
                m_particles = m_transform.GetComponentsInChildren<ParticleSystem>(true);
            }
            // Picks up the CEffectMove that initData may have just added.
            m_efxMove = m_transform.GetComponent<CEffectMove>();
        }
    }

    private void initData()
    {
        // Copies settings from the data component and destroys it, so this copy happens once per
        // instance; without it the inspector values stay and an error is logged.
        FXControllerData data = GetComponent<FXControllerData>();
        if (data)
        {
            remove_parent = data.remove_parent;
            dontRecycle = data.dontRecycle;
            duration = data.duration;
            IsLoop = data.IsLoop;
            PlayOnActive = data.PlayOnActive;
            childrenEfxSet = data.childrenEfxSet;
            mListMaterial = data.mListMaterial;
            mListProperty = data.mListProperty;
            mListTextureName = data.mListTextureName;
            if (!UtilArray.IsNullOrEmpty(data.listEffect))
            {
                // The data component's own transform becomes the move target.
                CEffectMove move = gameObject.AddComponent<CEffectMove>();
                move.efxTransform = data.transform;
                move.listEffect = data.listEffect;
            }
            GameObject.Destroy(data);
        }
        else
        {
            DB.LogError("can not find FXControllerData : " + this.name);
        }
    }

    // Use this for initialization
    void Awake()
    {
        // initData must run before initInfo so that the child list and the CEffectMove from the
        // data are used.
        initData();
        initInfo();

        // Effects on this object, not its children, stop deactivating the object when they end;
        // children keep their own setting.
        BaseEffect[] list = gameObject.GetComponents<BaseEffect>();
        for (int i = 0; i < list.Length; i++)
            list[i].DisableOnFinish = false;
        LoadAssetAndSet();
    }

    /// <summary>
    /// Cached particle systems, and the factor last applied by scaleParticlesEffect, starting at 1.
    /// </summary>
    ParticleSystem[] m_particles = null;
    float m_preScaleFactor = 1f;

    void OnEnable()
    {
        if (PlayOnActive)
        {
            // An earlier outside disable took a skill effect off the count, and re-enabling puts
            // it back.
            if (isDisable && isSkill) //重新激活，为了处理Lua缓存
            {
                CEfxManager.getInstance().curShowCount++;
            }
            isDisable = false;

            setEfxOrder();
            play();
        }
    }

    /// <summary>
    /// A disable outside Recycle still takes this effect off the shown count, so the count does not
    /// leak. Disabling only this component (stop with remove_parent false, play of a loop) leaves
    /// the effect shown and counted.
    /// </summary>
    void OnDisable()
    {
        if (!enabled)
            return;
        // Recycle sets isRecycle before calling the pool and manager, so a disable during
        // recycling leaves the count alone.
        if(!isRecycle)
        {
            isDisable = true;
            if (isSkill && null != CEfxManager.getInstance())
                CEfxManager.getInstance().curShowCount--;
        }
        enabled = false;
        // Turning the object off as well keeps the component and object states in step.
        if (gameObject)
            gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        // Removes this effect from the manager's pool if the manager still exists.
        if(CEfxManager.getInstance() != null)
            CEfxManager.getInstance().DeletePool(this);
    }

    // Update is called once per frame
    void Update()
    {
        // Runs only while this component is enabled, which play sets up for non-loop effects.
        m_flifeTime_buf += Time.deltaTime;
        if (m_flifeTime_buf > duration)
        {
            // 超时回调
            if(m_efxOrder != null && m_efxOrder.callback != null)
            {
                // Runs before Recycle calls efxOrder.reset.
                m_efxOrder.callback(m_efxOrder.param);
            }

            Recycle();
        }
    }

    /// <summary>
    /// 加载换图
    /// </summary>
    void LoadAssetAndSet()
    {
        if (mListMaterial == null || mListMaterial.Length == 0)
            return;
        for (int i = 0; i < mListMaterial.Length; ++i)
        {
            Material m = mListMaterial[i];
            if (m != null)
            {
                // Entry i holds texture paths separated by '|', matched by index with property
                // names: "a|b" with "_MainTex|_Mask" sets two textures. The property list needs at
                // least as many parts as the texture list.
                string[] list_replace = mListTextureName[i].Split('|');
                string[] list_properties = mListProperty[i].Split('|');
                for (int index = 0; index < list_replace.Length; ++index)
                {
                    Texture t = null;
                    string tex_path = list_replace[index];
                    // An empty path leaves t null, which clears that property.
                    if (string.IsNullOrEmpty(tex_path) == false)
                    {
                        // Tries the pool's temporary cache first, then a synchronous load, then
                        // the default texture.
                        t = (Texture)CLoader.CPoolManager.GetInstance().GetTempObj(tex_path);
                        if (t == null)
                        {
                            var obj = CLoaderManager.GetInstance().LoadSync<UnityEngine.Object>(tex_path, false, true);
                            if (obj != null)
                            {
                                t = obj as Texture;
                            }
                            else
                            {
                                t = CLoaderManager.GetInstance().LoadSync<UnityEngine.Object>(CDefaultAssetManager.getInstance().default_tex, false, true) as Texture;
                            }
                        }                              
                    }

                    m.SetTexture(list_properties[index], t);

                }
               
            }
        }

        // Clearing the lists means the swap happens only once per instance.
        mListMaterial = null;
        mListProperty = null;
        mListTextureName = null;
    }
}
