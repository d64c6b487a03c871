/*
 * Keeps a registry of scene avatars keyed by uid in a lazily created singleton, and leaves most of
 * the work to a per-frame onUpdate. CreateAvatar and MoveAvatar only queue requests. Each onUpdate
 * first pools the GameObjects queued for removal, then loads queued creations (but only after
 * CreateMyself has been called), then applies queued moves. It then runs round-robin checks, each
 * of which looks at one avatar per call. Avatars load asynchronously and are registered in
 * LoadFinish, which places them on the floor and hands them to Lua. Spent move records are kept on
 * a free list and reused.
 */
using System;
using CLoader;
using UnityEngine;
using System.Collections.Generic;

[global::SLua.CustomLuaClass]
public class CAvatarManager
{
    [SLua.DoNotToLua]//Singleton
    public static CAvatarManager g_instance = null;                                                      
    /// <summary>
    /// Maps uid to avatar and is filled only through RegisterAvatar; it is public, so outside code
    /// can change it without the uid lists below being updated.
    /// </summary>
    public Dictionary<uint, CAvatar> m_dicAvatar = new Dictionary<uint, CAvatar>();
    /// <summary>
    /// Pending moves, drained in full by UpdateMove each frame.
    /// </summary>
    private List<dataMove> m_listMove;
    /// <summary>
    /// Spent dataMove records returned by UpdateMove and taken again by MoveAvatar, so steady
    /// movement traffic stops allocating.
    /// </summary>
    private List<dataMove> m_freeListMove; 
    // avatar create/remove
    private List<CAvatarData> m_listCreate;
    /// <summary>
    /// GameObjects whose uid has already left m_dicAvatar and which wait for UpdateRemove to clear
    /// their effects and return them to the pool.
    /// </summary>
    private List<GameObject> m_listRemove;
    // avatar visible
    private List<uint> m_listAvatarUid;
    // summon
    private Dictionary<uint, CAvatar> m_mySummon = new Dictionary<uint, CAvatar>();
    // static avatar visible
    private List<uint> m_listStaticAvatarUid;        
    /// <summary>
    /// Gates UpdateCreate. CreateMyself sets it and nothing here clears it, so queued avatars wait
    /// until the own avatar's load has been requested.
    /// </summary>
    private bool m_isCreateMySelf = false;  
    private CAvatar m_myselfAvatar;
    private CAvatar m_mypetAvatar;
    /// <summary>
    /// Scratch vector reused by LoadFinish to avoid building a new position per load.
    /// </summary>
    private Vector3 tmpPos = Vector3.zero;
    private dataMove m_tmpMoveData = null;
    private CAvatar m_tmpMoveAvatar = null;
    private Vector2 m_tmpPos2A = Vector2.zero;
    private Vector2 m_tmpPos2B = Vector2.zero;
    private Vector2 m_tmpPos2AStatic = Vector2.zero;
    private Vector2 m_tmpPos2BStatic = Vector2.zero;
    /// <summary>
    /// Cursors of the round-robin checks. Each check advances its own cursor and wraps to 0 when
    /// the cursor passes the end of its list, which also covers a list that shrank between calls.
    /// </summary>
    private int m_tickCheck = 0;
    private int m_tickCheckStatic = 0;
    private int m_tickCheckPlayer = 0;
    private int m_tickCheckElement = 0;
	public static CAvatarManager getInstance()
	{
        if( g_instance == null )
        {
            g_instance = new CAvatarManager();
            g_instance.m_listMove = new List<dataMove>();
            g_instance.m_freeListMove = new List<dataMove>();
            g_instance.m_listCreate = new List<CAvatarData>();
            g_instance.m_listRemove = new List<GameObject>();
            g_instance.m_listAvatarUid = new List<uint>();
            g_instance.m_listStaticAvatarUid = new List<uint>();
        }
		return g_instance;
	}    

    public void SetMyself(CAvatar avatar)
    {
        m_myselfAvatar = avatar;

        // Registering the own avatar is what switches camera control on.
        CamCtrl.getInstance().enabled = true;
    }
    public CAvatar GetMyself()
    {
        return m_myselfAvatar;
    }

    public void SetMyPet(CAvatar avatar)
    {
        m_mypetAvatar = avatar;
    }
    public CAvatar GetMyPet()
    {
        return m_mypetAvatar;
    }

    /// <summary>
    /// A uid that is already present keeps its first avatar, and the new one is ignored.
    /// </summary>
    public void AddMySummon(uint pUid, CAvatar avatar)
    {
        if (!m_mySummon.ContainsKey(pUid))
        {
            m_mySummon.Add(pUid, avatar);
        }
    }
    public void RemoveMySummon(uint pUid)
    {
        if (m_mySummon.ContainsKey(pUid))
        {
            m_mySummon.Remove(pUid);
        }
    }
    /// <summary>
    /// Returns the live dictionary, so changes the caller makes alter this manager's summon set.
    /// </summary>
    public Dictionary<uint, CAvatar> GetMySummons()
    {
        return m_mySummon;
    }

    public bool IsHaveCAvatar(uint pUid)
    {
        if (m_dicAvatar.ContainsKey(pUid))
        {
            return true;
        }
        return false;
    }
    [SLua.DoNotToLua]
    public void RegisterAvatar(uint nID, int nType, CAvatar cAvatar)
    {
        if (!IsHaveCAvatar(nID))
        {
            m_dicAvatar.Add(nID, cAvatar);
            cAvatar.avatarUid = nID;
            cAvatar.avatarType = nType;

            if (!m_listStaticAvatarUid.Contains(nID))
            {
                m_listAvatarUid.Add(nID);
            }
        }
        else
        {
            // fault tolerant : remove the duplicated avatar
            ClearEffect(cAvatar.gameObject);
            CPoolManager.GetInstance().CacheGameObject(cAvatar.gameObject.name, cAvatar.gameObject);   
        }

    }

    public void ClearMyself()
    {
        if (m_myselfAvatar != null)
        {
            // RemoveAvatar only queues the GameObject, so it returns to the pool on the next
            // UpdateRemove, not here.
            RemoveAvatar(m_myselfAvatar.avatarUid);
            m_myselfAvatar = null;
        }
    }
    public void ClearAvatars()
    {
        // With no own avatar there is nothing to keep, and the whole method does nothing, leaving
        // every entry in place.
        if (m_myselfAvatar == null)
        {
            return;
        }

        // Keys are copied first because RemoveAvatar deletes from m_dicAvatar, and changing a
        // dictionary while enumerating it throws.
        List<uint> removelist = new List<uint>();
        foreach (uint key in m_dicAvatar.Keys)
        {
            if (m_myselfAvatar.avatarUid != key)
            {
                removelist.Add(key);
            }
        }
        for (int i = 0; i < removelist.Count; i++)
        {
            RemoveAvatar(removelist[i]);
        }
        m_listAvatarUid.Clear();
    }
    public void ClearAllAvatarsImmediate()
    {
        List<uint> removelist = new List<uint>();
        foreach (uint key in m_dicAvatar.Keys)
        {
            removelist.Add(key);
        }
        for (int i = 0; i < removelist.Count; i++)
        {
            RemoveAvatar(removelist[i]);
            UpdateRemove();// immediate since the scene data might be updated right after this function, and the new avatars would be mixed with the old ones
        }

        // Unlike ClearAvatars, the own avatar is removed too, and the reference is dropped so
        // later checks return early.
        m_myselfAvatar = null;
        m_listAvatarUid.Clear();
    }

    public CAvatar GetCAvatar(uint pID)
    {
        if (IsHaveCAvatar(pID))
        {
            return m_dicAvatar[pID];
        }
        return null;
    }

    [SLua.DoNotToLua]
    public GameObject GetAvatarClone(uint pID = 0)
    {
        CAvatar cavatar;
        if (IsHaveCAvatar(pID))
        {
            cavatar = m_dicAvatar[pID];
        }
        else
        {
            cavatar = GetMyself();
        }
        GameObject clone = null;
        if (cavatar != null)
        {
            clone = GameObject.Instantiate(cavatar.gameObject, Vector3.zero, Quaternion.identity);
        }
        return clone;
    }


    /// <summary>
    /// The own avatar skips the m_listCreate queue and starts loading at once, and setting the flag
    /// lets UpdateCreate release avatars queued before this call.
    /// </summary>
    public void CreateMyself(CAvatarData pData)
    {
        m_isCreateMySelf = true;
        pData.isMyself = true;
        LoadAvatar(pData);
    }
    public void CreateAvatar(CAvatarData pData)
    {
        m_listCreate.Add(pData);
    }

    /// <summary>
    /// An empty or null path is logged and the request is dropped. Otherwise assetPath is
    /// overwritten with whatever CheckAsset returns before loading, and pData travels as the
    /// callback parameter so that LoadFinish can recover it.
    /// </summary>
    private void LoadAvatar(CAvatarData pData)
    {
        if (UtilString.IsNullOrEmpty(pData.assetPath))
        {
            Debug.LogError("LoadAvatar error, because asset path is null ");
            return;
        }
        pData.assetPath = CDefaultAssetManager.getInstance().CheckAsset(pData.assetPath);
        CLoaderManager.GetInstance().LoadAsyn(pData.assetPath, LoadFinish, true, false, pData,true);
    }

    private void LoadFinish(string assetName, UnityEngine.Object obj, object param)
    {
        CAvatarData avatarData = (CAvatarData)param;
            
        // Whatever component setup happens below, a loaded object always ends up with a CAvatar,
        // either the one it carries or one added here.
        GameObject inst = (GameObject)obj;            
        CAvatar cavatar = inst.GetComponent<CAvatar>();
        if (cavatar == null)
            cavatar = inst.AddComponent<CAvatar>();

        // UI avatars get a CAvatar but are not registered, positioned or passed to Lua.
        if (!avatarData.isUI)
        {
            cavatar.gameObject.SetActive(true);
            RegisterAvatar(avatarData.uid, avatarData.avaType, cavatar);
            // Server height is ignored: y always comes from the floor at the given x and z.
            tmpPos.Set(avatarData.posX, CSceneManager.getFloorY(avatarData.posX, avatarData.posZ), avatarData.posZ);
            cavatar.m_transform.position = tmpPos;
            if (!avatarData.isMyself)
            {
                // Every avatar except the own one goes into the pool's in-use container.
                CPoolManager.GetInstance().AddUsingGoContainer(cavatar.gameObject);
            }
            if (avatarData.isInitCapsule)
            { // myself and boss only
                cavatar.SetCapsuleController(Define.AvatarSize.BIG);
            }
            cavatar.SetLayer(cavatar.mLayer);
            cavatar.initPoint();
            CLuaManager.getInstance().callFunction("ava_base.LoadAvatarFinished", cavatar, avatarData);
            // if the avatar can't see by another player, set it to hide layer                
            if (m_listAvatarUid.Contains(avatarData.uid))
            {
                // RegisterAvatar put every non-static uid into m_listAvatarUid, so such an avatar
                // starts on AvatarHide. CheckAvatarVisible later restores mLayer for other avatars
                // that come within range.
                UtilGameObject.ChangeLayerRecursively(cavatar.transform, LayerMask.NameToLayer("AvatarHide"));
            }
        }
    }

    /// <summary>
    /// The dictionary entry and the uid-list entry go away at once, so GetCAvatar returns null
    /// right after this call, while the GameObject itself lives until the next UpdateRemove.
    /// Unknown uids are ignored.
    /// </summary>
    public void RemoveAvatar(uint pUid)
    {
        if (IsHaveCAvatar(pUid))
        {
            AvatarInfoUI.getInstance().DelHeadUI(pUid);
            // Unity-object truthiness skips an avatar whose component was already destroyed, but
            // its dictionary entry is still removed.
            if (m_dicAvatar[pUid])
            {
                lock (m_listRemove)
                {
                    m_dicAvatar[pUid].moveMotion.reset();                    
                    m_listRemove.Add(m_dicAvatar[pUid].gameObject);
                }
            }
            m_dicAvatar.Remove(pUid);
            for (int i = 0; i < m_listAvatarUid.Count; ++i)
            {
                if (m_listAvatarUid[i].Equals(pUid))
                {
                    m_listAvatarUid.RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Data for an unregistered uid, or for an avatar without an element updater, is silently
    /// dropped.
    /// </summary>
    public void SetElementData(CAvatarElementData pData)
    {
        if (IsHaveCAvatar(pData.avatarID))
        {
            CAvatar cavatar = m_dicAvatar[pData.avatarID];
            if (cavatar.avatarElementUpdate)
            {
                cavatar.avatarElementUpdate.SetData(pData);
            }
        }
    }

    private void ClearEffect(GameObject pGo)
    {
        // clear the binding effect
        if (pGo != null)
        {
            // Passing true includes inactive children, so effects on hidden parts are recycled as
            // well.
            FXController[] fxcontrollerList = pGo.GetComponentsInChildren<FXController>(true);
            for (int i = 0; i < fxcontrollerList.Length; i++)
            {
                fxcontrollerList[i].Recycle(true);
            }
        }
    }
    [SLua.DoNotToLua]
    public void onUpdate()
    {
        // Removal runs before creation and moves, so a uid removed and queued again in the same
        // frame has its old object pooled first.
        UpdateRemove();
        UpdateCreate();
        UpdateMove();
        CheckAvatarVisible();
        // Each frame makes three ChangePlayerWall calls and, on the second pass, one
        // CheckPlayerElement call, so up to three players get a wall check per frame and one gets
        // an element check.
        for (int i = 0; i <3; i++)
        {
            ChangePlayerWall();
            if (i==1)
            {
                CheckPlayerElement();
            }
        }
        
    }
    private void UpdateRemove()
    {
        // The count is taken once and index 0 is always removed, so exactly the entries present at
        // the start are processed. Destroyed objects are just dropped.
        int count = m_listRemove.Count;
        GameObject go = null;
        while (0 < count--)
        {
            go = m_listRemove[0];
            if (go)
            {
                // Scale is reset to one before pooling, so a reused object does not carry over a
                // scale from its last use.
                go.transform.localScale = Vector3.one;
                ClearEffect(go);
                CPoolManager.GetInstance().CacheGameObject(go.name, go);
            }
            m_listRemove.RemoveAt(0);
        }
    }    
    private void UpdateCreate()
    {
        // Until CreateMyself has run, CreateAvatar requests pile up here untouched.
        if (m_isCreateMySelf)
        {// wait until create MySelf ready
            int count = m_listCreate.Count;
            while (0 < count--)
            {
                LoadAvatar(m_listCreate[0]);
                m_listCreate.RemoveAt(0);
            }
        }
    }

    public void MoveAvatar(uint pUid, Vector3 pPos, float pDis)
    {
        dataMove data;
        if (m_freeListMove.Count>0)
        {
            data = m_freeListMove[0];
            m_freeListMove.RemoveAt(0);
        }
        else
        {
            data = new dataMove();
        }
        // Incoming x and z are scaled down by 100, and y is replaced by the floor height. For
        // example, (1250, 0, 300) becomes (12.5, floorY(12.5, 3), 3) before grid normalization.
        // pPos is a struct copy, so the caller's vector is unchanged.
        pPos.x = pPos.x / 100.0f;
        pPos.z = pPos.z / 100.0f;
        pPos.y = CSceneManager.getFloorY(pPos.x, pPos.z);
        pPos = UtilVector.NormalizeGrid(pPos);

        data.setData(pUid, pPos, pDis);
        m_listMove.Add(data);
    }
    [SLua.DoNotToLua]
    public void UpdateMove()
    {
        // Every move queued before this call is applied in queue order. A move for a uid that is
        // no longer registered is discarded, but its record is still returned to the free list.
        int count = m_listMove.Count;        
        while (0 < count--)
        {
            m_tmpMoveData = m_listMove[0];
            m_tmpMoveAvatar = GetCAvatar(m_tmpMoveData.uid);
            if (m_tmpMoveAvatar != null)
            {
                m_tmpMoveAvatar.moveMotion.setMotionRun(m_tmpMoveData.pos, m_tmpMoveData.dis, false);
            }
            m_listMove.RemoveAt(0);
            m_freeListMove.Add(m_tmpMoveData);
        }
    }


    //hide avatar not in SBL    
    [SLua.DoNotToLua]
    private void CheckAvatarVisible()
    {
        if (m_myselfAvatar == null || m_listAvatarUid.Count == 0)
        {
            return;
        }       
        if (m_tickCheck >= m_listAvatarUid.Count)
        {
            m_tickCheck = 0;
        }
        uint uid = m_listAvatarUid[m_tickCheck];
        if (IsHaveCAvatar(uid))
        {
            CAvatar pavatar = m_dicAvatar[uid];
            if (pavatar && pavatar != m_myselfAvatar)
            {
                if (CamCtrl.getInstance().IsFollow)
                {
                    // Distance is compared per axis on floored x and z. For example, own (10.7,
                    // 3.2) becomes (10, 3) and other (14.1, 8.9) becomes (14, 8), giving dx 4 and
                    // dz 5. The avatar is shown only if both are at most m_activeDisOfAvatar, so
                    // the visible area is a square, not a circle.
                    m_tmpPos2A.Set(Mathf.Floor(m_myselfAvatar.m_transform.position.x), Mathf.Floor(m_myselfAvatar.m_transform.position.z));
                    m_tmpPos2B.Set(Mathf.Floor(pavatar.m_transform.position.x), Mathf.Floor(pavatar.m_transform.position.z));
                    int layer = 0;
                    if ((Mathf.Abs(m_tmpPos2A.x - m_tmpPos2B.x) <= CamCtrl.getInstance().m_activeDisOfAvatar) && (Mathf.Abs(m_tmpPos2A.y - m_tmpPos2B.y) <= CamCtrl.getInstance().m_activeDisOfAvatar))
                    {
                        pavatar.mIsVisible = true;
                        layer = LayerMask.NameToLayer(pavatar.mLayer);

                    }
                    else
                    {
                        pavatar.mIsVisible = false;
                        layer = LayerMask.NameToLayer("AvatarHide");
                    }
                    // The layer is rewritten only when it differs, which avoids a recursive walk
                    // over the hierarchy on every check.
                    if (pavatar.gameObject.layer != layer)
                    {
                        UtilGameObject.ChangeLayerRecursively(pavatar.transform, layer);
                    }
                }
                else
                {
                    // While the camera is not following, visibility is left as it was, and only
                    // the scale is forced back to one.
                    if (pavatar.transform.localScale != Vector3.one)
                    {
                        pavatar.transform.localScale = Vector3.one;
                    }
                }
                
                
            }
        }
        m_tickCheck++;
    }

    public void CreateStaticAvatar(uint pUid)
    {
        // Takes effect only if called before that uid registers. Registration is what keeps the
        // uid out of m_listAvatarUid.
        m_listStaticAvatarUid.Add(pUid);
    }
    public void ClearStaticAvatar()
    {
        for (int i = 0; i < m_listStaticAvatarUid.Count; i++)
        {
            CAvatar ca = GetCAvatar(m_listStaticAvatarUid[i]);
            if (ca != null)
            {
                // Static avatars are pooled at once, not through UpdateRemove, and their effects
                // are not cleared first.
                CPoolManager.GetInstance().CacheGameObject(ca.gameObject.name, ca.gameObject);
                m_dicAvatar.Remove(m_listStaticAvatarUid[i]);
            }
        }
        m_listStaticAvatarUid.Clear();
    }
    [SLua.DoNotToLua]
    private void CheckStaticAvatarVisible()
    {
        if (m_myselfAvatar == null || m_listStaticAvatarUid.Count == 0)
        {
            return;
        }
        if (m_tickCheckStatic >= m_listStaticAvatarUid.Count)
        {
            m_tickCheckStatic = 0;
        }
        uint uid = m_listStaticAvatarUid[m_tickCheckStatic];
        if (IsHaveCAvatar(uid))
        {
            CAvatar pavatar = m_dicAvatar[uid];
            if (pavatar)
            {
                if (CamCtrl.getInstance().IsFollow)
                { 
                    m_tmpPos2AStatic.Set(Mathf.Floor(m_myselfAvatar.m_transform.position.x), Mathf.Floor(m_myselfAvatar.m_transform.position.z));
                    m_tmpPos2BStatic.Set(Mathf.Floor(pavatar.m_transform.position.x), Mathf.Floor(pavatar.m_transform.position.z));                    
                    if ((Mathf.Abs(m_tmpPos2AStatic.x - m_tmpPos2BStatic.x) <= CamCtrl.getInstance().m_activeDisOfStaticAvatar) && (Mathf.Abs(m_tmpPos2AStatic.y - m_tmpPos2BStatic.y) <= CamCtrl.getInstance().m_activeDisOfStaticAvatar))
                    {
                        pavatar.mIsVisible = true;
                    }
                    else
                    {
                        pavatar.mIsVisible = false;
                    }                    
                    // Static avatars are shown or hidden by activating their avatar object, not by
                    // switching layers, and use the separate m_activeDisOfStaticAvatar range.
                    if (pavatar.mIsVisible!=pavatar.avatar.activeSelf)
                    {
                        pavatar.avatar.SetActive(pavatar.mIsVisible);
                    }
                }
                else
                {
                    if (!pavatar.avatar.activeSelf)
                    {
                        pavatar.avatar.SetActive(true);
                    }
                }
            }
        }
        m_tickCheckStatic++;
    }

    [SLua.DoNotToLua]
    private void ChangePlayerWall()
    {
        if (m_myselfAvatar == null || m_listAvatarUid.Count == 0)
        {
            return;
        }

        if (m_tickCheckPlayer >= m_listAvatarUid.Count)
        {
            m_tickCheckPlayer = 0;
        }

        uint uid = 0;
        while (m_tickCheckPlayer<m_listAvatarUid.Count)
        {
            uint temUid = m_listAvatarUid[m_tickCheckPlayer];
            m_tickCheckPlayer++;
            if (IsHaveCAvatar(temUid)&&m_dicAvatar[temUid].avatarType==m_myselfAvatar.avatarType)
            {
                uid = temUid;
                break;
            }
        }
        if (uid==0)
        {            
            return;
        }
        string wallLayerName = "Wall";
        if (IsHaveCAvatar(uid))
        {
            CAvatar pavatar = m_dicAvatar[uid];
            if (pavatar&&pavatar.mIsVisible)
            {
                if (pavatar.mLayer != wallLayerName)
                {                
                    if (CamCtrl.getInstance().IsFollow)
                    {
                        bool hasInWall = false;
                        // Positions are cut to ints toward zero before comparing. For example, a
                        // player at (5.9, 2.1) and a type-8 avatar at (5.2, 2.8) both give (5, 2),
                        // so the player moves to the Wall layer. Every registered avatar is
                        // scanned for each check.
                        int posx = (int)pavatar.transform.position.x;
                        int posz = (int)pavatar.transform.position.z;
                        var it = m_dicAvatar.GetEnumerator();

                        while (it.MoveNext())
                        {
                            
                            if (it.Current.Value.avatarType == 8)//wall
                            {
                                int wallx = (int)it.Current.Value.transform.position.x;
                                int wallz = (int)it.Current.Value.transform.position.z;
                                if (wallx == posx && wallz == posz)
                                {
                                    hasInWall = true;
                                    break;
                                }
                               
                            }
                            
                        }
                        int layer = 0;
                        if (hasInWall)
                        {
                            layer = LayerMask.NameToLayer(wallLayerName);
                        }
                        else
                        {
                            layer = LayerMask.NameToLayer(pavatar.mLayer);
                        }

                        if (pavatar.gameObject.layer != layer)
                        {
                            UtilGameObject.ChangeLayerRecursively(pavatar.transform, layer);
                        }
                    }
                    else
                    {
                        if (pavatar.transform.localScale != Vector3.one)
                        {
                            pavatar.transform.localScale = Vector3.one;
                        }
                    }
                }
            }
        }
    }

    [SLua.DoNotToLua]
    private void CheckPlayerElement()
    {
        if (m_myselfAvatar == null || m_listAvatarUid.Count == 0)
        {
            return;
        }

        if (m_tickCheckElement >= m_listAvatarUid.Count)
        {
            m_tickCheckElement = 0;
        }
        
        uint uid = 0;
        while (m_tickCheckElement < m_listAvatarUid.Count)
        {
            uint temUid = m_listAvatarUid[m_tickCheckElement];
            m_tickCheckElement++;
            if (temUid == GetMyself().uid )
            {
                continue;
            }
            if (IsHaveCAvatar(temUid) && m_dicAvatar[temUid].avatarType == m_myselfAvatar.avatarType)
            {
                uid = temUid;
                break;
            }
        }
        if (uid == 0)
        {
            return;
        }
        CAvatar pavatar = m_dicAvatar[uid];
        if (pavatar && pavatar.mIsVisible)
        {
            SkinnedMeshRenderer smr = pavatar.GetComponent<Renderer>() as SkinnedMeshRenderer;
            if (smr.sharedMesh == null && pavatar.avatarElementUpdate!=null)
            {
                pavatar.avatarElementUpdate.MergePart();
            }
        }

    }
}
