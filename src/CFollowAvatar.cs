/*
 * Each LateUpdate pins this object over the avatar with the given uid. A point offsetH above the
 * avatar goes through the game camera into viewport space, then back into world space through the
 * head camera, and local offsets are added. It waits while no own avatar exists, and turns itself
 * off once the avatar is gone or after one placement when uid is the player's own.
 */
using UnityEngine;
using SLua;

[SLua.CustomLuaClass]
public class CFollowAvatar : MonoBehaviour
{
	public uint uid;
	public float offsetX;
	public float offsetY;
	public float offsetZ;
	
	public float offsetH = 2.5f;

    private CAvatarManager mAvaMgr;
    private CAvatar mAvatar;
    private Camera gameCamera;
	private Camera headCamera;

    private Vector3 m_posA;
    private Vector3 m_posB;
    private Vector3 m_posC;

    void Awake()
    {
		mAvaMgr = CAvatarManager.getInstance();
		gameCamera = CCamera.getInstance().mainCamera;
		headCamera = CCamera.getInstance().headCamera;
    }

    void OnEnable()
    {
    }

    void LateUpdate()
    {
        if (mAvaMgr.GetMyself() == null) 
        {
			return;
		}

        mAvatar = mAvaMgr.GetCAvatar(uid);

        if (mAvatar == null)
        {
            enabled = false;
            return;
        }

        m_posA = mAvatar.m_transform.position;
		m_posA.y += offsetH;
        m_posB = gameCamera.WorldToViewportPoint(m_posA);
        m_posC = headCamera.ViewportToWorldPoint(m_posB);
        transform.position = m_posC;

        m_posB = transform.localPosition;
        // The local z is replaced by offsetZ rather than added to.
        m_posC.Set(m_posB.x + offsetX, m_posB.y + offsetY, offsetZ);
        transform.localPosition = m_posC;
		
		if(uid == mAvaMgr.GetMyself().uid){
			enabled = false;
		}
    }
	
	public static CFollowAvatar Get(Transform tf){
		if(null == tf)
			return null;
		return tf.GetComponent<CFollowAvatar>();
	}
}
