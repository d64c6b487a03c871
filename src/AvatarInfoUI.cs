/*
 * Keeps UI elements placed above avatars' heads by projecting each avatar's head point from the
 * game camera into the UI camera on every late update. AddHeadUIClone must run first so that there
 * is a template to clone. AddHeadUI either reuses a released HeadData from the free list or clones
 * the template under a panel, then records the head height and tells Lua. m_listKey and
 * m_dicHeadData hold the same uids and are changed together on create and delete; LateUpdate walks
 * the list and reads the dictionary. DelHeadUI hides an element at m_hidePos and parks its record
 * for reuse.
 */
using UnityEngine;
using System.Collections.Generic;

[SLua.CustomLuaClass]
public class AvatarInfoUI :MonoBehaviour {

    /// <summary>
    /// Per-avatar record; headHeight lifts the anchor above the avatar root, offsetX/offsetY are
    /// added in UI local space, and lastPos lets unchanged frames be skipped.
    /// </summary>
    protected class HeadData {
        public uint uid;
        public Transform tf;
        public GameObject go;
        public UISprite iconSp;
        public float headHeight;
        public bool isInit;
        public float offsetY;
        public float offsetX;
        public Vector3 lastPos;
    }

    public static AvatarInfoUI g_instance;
    private Camera gameCamera;
    private Camera uiCamera;
    private GameObject con_game;
    /// <summary>
    /// Uid to record; each key here also appears once in m_listKey.
    /// </summary>
    private Dictionary<uint, HeadData> m_dicHeadData = new Dictionary<uint, HeadData>();
    /// <summary>
    /// Released records whose GameObjects stay parented and hidden, reused from the front by
    /// CreateHeadUI.
    /// </summary>
    private List<HeadData> m_listFreeHD = new List<HeadData>();
    private List<uint> m_listKey = new List<uint>();
    /// <summary>
    /// Panels in creation order; only the last one receives new clones.
    /// </summary>
    private List<GameObject> m_listPanel = new List<GameObject>();

    private HeadData m_headData;
    private Transform m_transform;
    private CAvatarManager m_avaMgr = CAvatarManager.getInstance();
    private CAvatar m_avatar;
    private Vector3 m_posA;
    private Vector3 m_posB;
    private Vector3 m_posC;
    private Vector2 m_tmpPos2A = Vector2.zero;
    private Vector2 m_tmpPos2B = Vector2.zero;
    private Vector3 m_lastMyPos = Vector3.zero;
    private Vector3 m_nowMyPos = Vector3.zero;
    /// <summary>
    /// Vector2.one * 2000 becomes (2000, 2000, 0); it is both the hiding spot and the exact value
    /// EnabledPanel compares against.
    /// </summary>
    private Vector3 m_hidePos = Vector2.one * 2000;
    /// <summary>
    /// Set when the local avatar moved more than one unit since the last frame, forcing every head
    /// to be repositioned.
    /// </summary>
    private bool m_isUpdateAll = false;
    private GameObject m_cloneGo;
    private uint m_uid;
    private int keyIndex;
    private int tmpCount;
    /// <summary>
    /// Number of children the last panel may hold before GetPanel opens a new one.
    /// </summary>
    public int panelChildCount = 5;
    /// <summary>
    /// Margin added to CamCtrl's m_activeDisOfAvatar in FieldOfVision.
    /// </summary>
    public int viewIncrement = 5;
    public int offsetPanelDepth;


    /// <summary>
    /// Lazily adds the component to uiGame and caches both cameras; it starts disabled, so
    /// LateUpdate does nothing until a caller enables it.
    /// </summary>
    public static AvatarInfoUI getInstance() {
        if (g_instance == null) {
            g_instance = CCamera.getInstance().uiGame.AddComponent<AvatarInfoUI>();
            g_instance.gameCamera = CCamera.getInstance().mainCamera;
            g_instance.uiCamera = CCamera.getInstance().uiCamera;
            g_instance.con_game = CCamera.getInstance().uiGame;
            g_instance.enabled = false;
        }
        return g_instance;
    }


    void Start() {
        
    }

    /// <summary>
    /// Clears only the bookkeeping; cloned objects and panels stay in the scene and m_listPanel is
    /// kept.
    /// </summary>
    public void clearAll() {
        m_dicHeadData.Clear();
        m_listKey.Clear();
        m_listFreeHD.Clear();
    }

    void LateUpdate() {
        // Every position test is relative to the local avatar, so nothing runs without one.
        if (m_avaMgr.GetMyself() == null) { return; }
        m_isUpdateAll = false;
        m_nowMyPos = m_avaMgr.GetMyself().m_transform.position;
        if (Vector3.Distance(m_lastMyPos, m_nowMyPos) > 1) {
            m_isUpdateAll = true;
        }

        // Count is cached because the list is not changed inside the loop.
        for (keyIndex = 0, tmpCount = m_listKey.Count; keyIndex < tmpCount; keyIndex++) {
            m_uid = m_listKey[keyIndex];
            m_headData = m_dicHeadData[m_uid];
			m_avatar = m_avaMgr.GetCAvatar (m_uid);
            //isUpdateAll 为true 表示角色移动
            if (!m_isUpdateAll) {
                // 如果不在视野内     就跳过
                if (!FieldOfVision(m_avatar)) { continue; }

                //如果这一帧没有改变billboard的射线方向
                if (m_headData.lastPos == m_avatar.transform.position && m_lastMyPos == m_nowMyPos) { continue; }
                // Remembering the position lets the next frame skip this head if neither it nor
                // the local avatar moved.
                m_headData.lastPos = m_avatar.transform.position;
            }

            //是自己    且已经创建好了     跳过
            if (m_avatar == m_avaMgr.GetMyself()) {
                // The local avatar's head is placed once after creation and then skipped until
                // ResetData clears isInit.
                if (m_headData.isInit) { continue; }
                m_headData.isInit = true;
            }

            m_posA = m_avatar.m_transform.position;
            m_posA.y += m_headData.headHeight;

            // World to game-camera viewport, then viewport to UI-camera world, so the element
            // lands on the same screen spot as the head.
            m_posB = gameCamera.WorldToViewportPoint(m_posA);
            m_posC = uiCamera.ViewportToWorldPoint(m_posB);

            m_transform = m_headData.tf;
            m_transform.position = m_posC;
            // Offsets are applied in local space after world placement: local (100, 50) with
            // offsetX 0 and offsetY 10 becomes (100, 105, 0); z is forced to 0.
            m_posB = m_transform.localPosition;
            m_posC.Set(m_posB.x + m_headData.offsetX, m_posB.y + 45 + m_headData.offsetY, 0);
            m_transform.localPosition = m_posC;

        }
        m_lastMyPos = m_nowMyPos;
    }

    /// <summary>
    /// Square test on the x/z plane, not a circle: with m_activeDisOfAvatar 20 and viewIncrement 5,
    /// an avatar at dx 24, dz 24 is visible although its distance is about 33.9.
    /// </summary>
    private bool FieldOfVision(CAvatar avatar) {
        m_tmpPos2A.Set(m_avaMgr.GetMyself().m_transform.position.x, m_avaMgr.GetMyself().m_transform.position.z);
        m_tmpPos2B.Set(avatar.m_transform.position.x, avatar.m_transform.position.z);

        if (Mathf.Abs(m_tmpPos2A.x - m_tmpPos2B.x) <= CamCtrl.getInstance().m_activeDisOfAvatar + viewIncrement &&
            Mathf.Abs(m_tmpPos2A.y - m_tmpPos2B.y) <= CamCtrl.getInstance().m_activeDisOfAvatar + viewIncrement) {
            return true;
        } else {
            return false;
        }
    }

    /// <summary>
    /// Stores the template for GetCloneHeadUI and moves it off screen.
    /// </summary>
    public void AddHeadUIClone(GameObject pGo) {
        m_cloneGo = pGo;
        m_cloneGo.transform.localPosition = m_hidePos;
    }

    /// <summary>
    /// 添加头顶ui
    /// </summary>
    public void AddHeadUI(uint pUid) {
        // Repeated adds for the same uid do nothing.
        if (!m_dicHeadData.ContainsKey(pUid)) {
            CreateHeadUI(pUid);
        }
    }

    private void CreateHeadUI(uint pUid) {
        CAvatar avatar = m_avaMgr.GetCAvatar(pUid);
        // Without an avatar, its root or its head transform, nothing is registered, so a later
        // AddHeadUI can try again.
        if (avatar && avatar.m_transform && avatar.headTransform) {
            HeadData data = null;
            if (m_listFreeHD.Count > 0) {
                data = m_listFreeHD[0];
                m_listFreeHD.RemoveAt(0);
            } else {
                data = new HeadData();
                data.go = GetCloneHeadUI(pUid);
                data.tf = data.go.transform;
                data.iconSp = UtilGameObject.FindChild(data.tf.gameObject, "ui_icon").GetComponent<UISprite>();
                data.iconSp.m_isMakePixelPerfectByLoad = true;
            }
            data.uid = pUid;
			data.iconSp.isResize = true;
            // Gives, for uid 42, the name "ui_AvaHead(42)".
            data.go.name = string.Format("ui_AvaHead{0}{1}{2}","(", pUid, ")");
            // Recomputed on every create, because ResetData leaves the old value in reused
            // records.
            data.headHeight = Vector3.Distance(avatar.m_transform.position, avatar.headTransform.position);
            //head的头顶挂点和自身transform的挂点之间的距离 可能会是0  就添加默认值
            if (data.headHeight == 0) {
                data.headHeight = 1.5775f;
            }
            // The record is registered before Lua is called, so GetHeadUI already works inside the
            // callback.
            m_listKey.Add(pUid);
            m_dicHeadData[pUid] = data;
            CLuaManager.getInstance().callFunction("ava_infoUI.CreatedUI", pUid, data.go);
        }
    }

    /// <summary>
    /// 设置某个对象头顶ui的y偏移量
    /// </summary>
    public void SetOffsetY(uint pUid, float y) {
        // Unknown uids are ignored; both offsets return to 0 when the head is released.
        if (m_dicHeadData.ContainsKey(pUid)) {
            m_dicHeadData[pUid].offsetY = y;
        }
    }

    /// <summary>
    /// 设置某个对象头顶ui的X偏移量
    /// </summary>
    public void SetOffsetX(uint pUid, float x) {
        if (m_dicHeadData.ContainsKey(pUid)) {
            m_dicHeadData[pUid].offsetX = x;
        }
    }

    /// <summary>
    /// Clones the template into a panel that has room and resets its scale, since reparenting can
    /// change it.
    /// </summary>
    private GameObject GetCloneHeadUI(uint pUid) {
        GameObject tGo = GameObject.Instantiate(m_cloneGo);
        tGo.transform.parent = GetPanel().transform;
        tGo.transform.localScale = Vector3.one;
        return tGo;
    }

    /// <summary>
    /// Fills panels in order: with panelChildCount 5 the sixth clone creates HeadPanel_1. Released
    /// clones stay parented, so they still count toward a panel's capacity.
    /// </summary>
    private GameObject GetPanel() {
        GameObject pnl = null;
        if (UtilArray.IsNullOrEmpty(m_listPanel)) {
            pnl = CreatePanel(m_listPanel.Count);
            m_listPanel.Add(pnl);
        } else {
            pnl = m_listPanel[m_listPanel.Count - 1];
            if (pnl.transform.childCount >= panelChildCount) {
                pnl = CreatePanel(m_listPanel.Count);
                m_listPanel.Add(pnl);
            }
        }
        return pnl;
    }

    /// <summary>
    /// Builds an empty UIPanel at con_game's origin on the Back2d layer, drawn at con_game's panel
    /// depth plus offsetPanelDepth.
    /// </summary>
    private GameObject CreatePanel(int idx) {
        GameObject go = new GameObject("HeadPanel_" + idx);
        go.transform.parent = con_game.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localEulerAngles = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.layer = LayerMask.NameToLayer("Back2d");

        UIPanel panel = go.AddComponent<UIPanel>();
        panel.depth = con_game.GetComponent<UIPanel>().depth + offsetPanelDepth;
        return go;
    }

    /// <summary>
    /// 获取某个对象头顶ui的头顶ui
    /// </summary>
    public GameObject GetHeadUI(uint pUid) {
        if (m_dicHeadData.ContainsKey(pUid)) {
            return m_dicHeadData[pUid].go;
        }
        return null;
    }

    /// <summary>
    /// 删除某个对象头顶的ui
    /// </summary>
    [SLua.DoNotToLua]
    public void DelHeadUI(uint pUid) {
        if (m_dicHeadData.ContainsKey(pUid)) {
            HeadData data = m_dicHeadData[pUid];
            ResetUI(data.tf);
            ResetData(data);
            m_listFreeHD.Add(data);
            m_listKey.Remove(pUid);
            m_dicHeadData.Remove(pUid);
        }
    }

    /// <summary>
    /// Hides content by scaling to zero the direct children named with "ui_", and under the
    /// required child "Table" those children or else their own children, then moves the root to
    /// m_hidePos.
    /// </summary>
    private void ResetUI(Transform pTf) {
        string tPrefix = "ui_";
        Transform tTra = pTf;
        GameObject tGo;

        int tTraChildCount = tTra.childCount;
        for (int i = 0; i < tTraChildCount; i++) {
            tGo = tTra.GetChild(i).gameObject;
            if (tGo.name.StartsWith(tPrefix)) {
                tGo.transform.localScale = Vector3.zero;
            }
        }

        tTra = pTf.Find("Table");
        tTraChildCount = tTra.childCount;
        for (int i = 0; i < tTraChildCount; i++) {
            tGo = tTra.GetChild(i).gameObject;
            if (tGo.name.StartsWith(tPrefix)) {
                tGo.transform.localScale = Vector3.zero;
            } else {
                int subChildCount = tGo.transform.childCount;
                for (int j = 0; j < subChildCount; j++) {
                    tGo.transform.GetChild(j).localScale = Vector3.zero;
                }
            }
        }
        pTf.transform.localPosition = m_hidePos;
    }

    /// <summary>
    /// Only per-use settings are cleared; uid, objects and headHeight are rewritten by CreateHeadUI
    /// on reuse.
    /// </summary>
    private void ResetData(AvatarInfoUI.HeadData pData) {
        if (pData == null) { return; }
        pData.offsetX = 0;
        pData.offsetY = 0;
        pData.isInit = false;
        pData.lastPos = Vector3.zero;
    }

    /// <summary>
    /// 使panel内所有头顶ui隐藏时， panel也不显示
    /// 避免了屏幕内有用户时， activeSelf所导致的卡顿问题
    /// </summary>
    private void EnabledPanel(Transform tfPanel, bool isEnabled) {
        if (isEnabled) {
            UIPanel tPanel = tfPanel.GetComponent<UIPanel>();
            if (tPanel.enabled != isEnabled) {
                tPanel.enabled = isEnabled;
            }
        } else {
            // The panel is turned off only when every child sits exactly at m_hidePos.
            int tHideCount = 0;
            for (int j = 0; j < tfPanel.childCount; j++) {
                if (tfPanel.GetChild(j).localPosition == m_hidePos) {
                    tHideCount++;
                }
            }
            if (tHideCount == tfPanel.childCount) {
                UIPanel tPanel = tfPanel.GetComponent<UIPanel>();
                if (tPanel.enabled) {
                    tPanel.enabled = false;
                }
            }
        }
    }

}
