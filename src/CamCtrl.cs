/*
 * Drives the main camera as a follow camera. It places the camera m_distance behind the target
 * along world Z, orbits it m_rotationX degrees about world X, aims m_targetDisUp above the target,
 * and then adds any shake from shakeOrder. Setters tune distance, ranges, field of view, far clip
 * and per-layer cull distances.
 */
using UnityEngine;
using SLua;

[SLua.CustomLuaClass]
public class CamCtrl : MonoBehaviour 
{
	/// <summary>
	/// 观察目标
	/// </summary>
	public Transform targetTransform = null;
	
	/// <summary>
	/// 观察距离
	/// </summary>
	public float m_distance = 17f;
	/// <summary>
	/// 镜头X轴角度
	/// </summary>
	public float m_rotationX = 34f;
	/// <summary>
	/// 可视范围
	/// </summary>
	[DoNotToLua]
	public float m_visibleRange = 0;
	/// <summary>
	/// 玩家交互范围
	/// </summary>
	[DoNotToLua]
	public float m_activeDisOfAvatar = 8f;
	/// <summary>
	/// 静态玩家交互范围
	/// </summary>
	[DoNotToLua]
	public float m_activeDisOfStaticAvatar = 8f;
	/// <summary>
	/// 距离目标中心向上偏移
	/// </summary>
	[DoNotToLua]
	public float m_targetDisUp = 1f;

	/// <summary>
	/// 震动摄像机
	/// </summary>
	public ShakeOrder shakeOrder = new ShakeOrder();

	public static CamCtrl g_instance;

	private Transform m_transform;
	private float[] m_viewRange;
	private bool isFollow = true;
	private const float TopRange = 25;
	private const float TopH = 15;
	private Vector3 rotateAxis = Vector3.right;
	private Vector3 deltaPos = Vector3.zero;
	int[] offset = new int[]{1, 0, -1, 0};

	/// <summary>
	/// The single instance is created on the main camera and left disabled, so nothing moves until
	/// a caller enables it.
	/// </summary>
	public static CamCtrl getInstance(){
		if (g_instance == null) {
			g_instance = CCamera.getInstance().mainCamera.gameObject.AddComponent<CamCtrl>();
			g_instance.enabled = false;
		}
		return g_instance;
	}
	
	void Awake()
	{
		m_transform = transform;
	}

	[DoNotToLua]
	void LateUpdate()
	{
		if(!targetTransform || !isFollow)
		{
			return;
		}
		
		m_transform.position = targetTransform.position;
		m_transform.position -= Vector3.forward * m_distance;
		// Orbiting lifts the camera over the target; with the defaults it sits 17 units away at 34
		// degrees elevation.
		m_transform.RotateAround(targetTransform.position, rotateAxis, m_rotationX);
		m_transform.LookAt(targetTransform.position + Vector3.up * m_targetDisUp);
		
		if(shakeOrder != null && shakeOrder.isShake){
			Shake();
		}
	}
	
	private void Shake(){
		if(shakeOrder.delay <= 0){
			shakeOrder.shakeTimes -= Time.deltaTime;
			// Undoing last frame's offset first stops offsets from piling up.
			m_transform.localPosition -= deltaPos;
			
			if(shakeOrder.shakeXLife == shakeOrder.shakeXTimes){
				// Once started, an axis changes every shakeXTimes frames, stepping through
				// offset's 1, 0, -1, 0; e.g. shakeX 0.2 gives +0.2, 0, -0.2, 0.
				deltaPos.x = shakeOrder.shakeX * offset[shakeOrder.directionX % 4];
				shakeOrder.directionX ++;
				shakeOrder.shakeXLife = 0;
			}
			
			if(shakeOrder.shakeYLife == shakeOrder.shakeYTimes){
				deltaPos.y = shakeOrder.shakeY * offset[shakeOrder.directionY % 4];
				shakeOrder.directionY ++;
				shakeOrder.shakeYLife = 0;
			}
			
			if(shakeOrder.shakeZLife == shakeOrder.shakeZTimes){
				deltaPos.z = shakeOrder.shakeZ * offset[shakeOrder.directionZ % 4];
				shakeOrder.directionZ ++;
				shakeOrder.shakeZLife = 0;
			}
			
			shakeOrder.shakeXLife ++;
			shakeOrder.shakeYLife ++;
			shakeOrder.shakeZLife ++;
			m_transform.localPosition += deltaPos;
			if(shakeOrder.shakeTimes <= 0){
				shakeOrder.reset();
			}
		}else{
			shakeOrder.delay -= Time.deltaTime;
		}
	}

	/// <summary>
	/// 初始化观察距离
	/// </summary>
	public void SetDistance(float pVal) 
	{
		m_distance = pVal;
	}

	/// <summary>
	/// 初始化玩家交互范围
	/// </summary>
	public void SetDistanceAvatar(float pVal) 
	{
		// e.g. pVal 17 gives (17 - 1) / 2 = 8, the defaults.
		m_activeDisOfAvatar = (pVal - 1)/2;
		m_activeDisOfStaticAvatar = (pVal - 1)/2;
	}

	/// <summary>
	/// 初始化距离目标中心向上偏移
	/// </summary>
	public void SetDistanceUpTarget(float pVal) 
	{
		// pVal is in hundredths: 100 gives 1 unit.
		m_targetDisUp = pVal / 100f;
	}

	/// <summary>
	/// 初始化可视范围
	/// </summary>
	public void SetVisibleRange(float pVal) 
	{
		if (m_viewRange == null) 
		{
			m_viewRange = new float[32];
		}
		
		m_visibleRange = pVal;
		// layerCullDistances holds one entry per layer for 32 layers, and 0 means the far clip
		// plane; e.g. range 30 culls layer 12 at 28 and layer 13 at 35.
		m_viewRange[12] = m_visibleRange - 2;
		m_viewRange[13] = m_visibleRange + 5;
		m_viewRange[14] = m_visibleRange;
		m_viewRange[18] = m_visibleRange;
		m_viewRange[19] = m_visibleRange;
		GetComponent<Camera>().layerCullDistances = m_viewRange;
	}

	/// <summary>
	/// 设置视野
	/// </summary>
	public void SetFieldOfView(float pVal) 
	{
		GetComponent<Camera>().fieldOfView = pVal;
	}

	/// <summary>
	/// 设置裁切面
	/// </summary>
	public void SetClppingFar(float pVal) 
	{
		GetComponent<Camera>().farClipPlane = pVal;
	}

	public bool IsFollow
	{
		get
		{
			return isFollow;
		}
		set
		{
			isFollow = value;
			// Turning following off assigns 32 zeros, so every layer falls back to the far clip
			// plane.
			if(!isFollow && m_viewRange != null)
			{
				m_viewRange = null;
				GetComponent<Camera>().layerCullDistances = new float[32];
			}
		}
	}
}
