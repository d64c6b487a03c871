/*
 * Turns mouse clicks or touch starts into physics raycasts from Camera.main and calls the
 * callbacks registered for the layer of the object hit. The singleton lives on the main camera,
 * and listeners are kept per layer without duplicates. Each frame Update checks input slots 0 and
 * 1, skips points for which UICamera.Raycast reports a UI hit, and passes the slot plus one and
 * the hit to each listener.
 */
using UnityEngine;
using System.Collections.Generic;

public class CRayCastManager : MonoBehaviour
{
	//单列对象
	public static CRayCastManager g_instance;
	//射线距离
	public float rayDistance = 100;
	// 射线最后碰撞点
	private RaycastHit m_hit;

	//射线碰撞层级监听集合
	private Dictionary<int, List<EVENT_ELEMENT_HIT>> m_ListenerDic;

	public static CRayCastManager getInstance()
	{
		if (g_instance == null && CCamera.getInstance() != null)
		{
			GameObject goCamera = CCamera.getInstance().mainCamera.gameObject;
			g_instance = goCamera.AddComponent<CRayCastManager>();
			g_instance.m_ListenerDic = new Dictionary<int, List<EVENT_ELEMENT_HIT>>();
		}
		return g_instance;
	}

	// 根据寻求层级
	public static void AddListener(string layer, EVENT_ELEMENT_HIT callback)
	{
		// NameToLayer gives -1 for an unknown layer name, which becomes its own key and never
		// matches a hit object's layer.
		int layerint = LayerMask.NameToLayer(layer);
		AddListener(layerint, callback);
	}

	public static void AddListener(int layer, EVENT_ELEMENT_HIT callback)
	{
		// Registration does nothing while CCamera is missing, since getInstance then returns null.
		if (getInstance() == null)
		{
			return;
		}

		if (getInstance().m_ListenerDic.ContainsKey(layer))
		{
			if (!getInstance().m_ListenerDic[layer].Contains(callback)) 
				getInstance().m_ListenerDic[layer].Add(callback);
		}
		else
		{
			getInstance().m_ListenerDic.Add(layer, new List<EVENT_ELEMENT_HIT>() { callback});
		}
	}

	public static void RemoveListener(string layer, EVENT_ELEMENT_HIT callback)
	{
		int layerint = LayerMask.NameToLayer(layer);
		RemoveListener(layerint, callback);
	}

	public static void RemoveListener(int layer, EVENT_ELEMENT_HIT callback)
	{
		if (getInstance() == null)
		{
			return;
		}

		if (getInstance().m_ListenerDic.ContainsKey(layer) && getInstance().m_ListenerDic[layer].Contains(callback))
			getInstance().m_ListenerDic[layer].Remove(callback);
	}

	private void Update()
	{
		if(UtilArray.IsNullOrEmpty(m_ListenerDic))
			return;
		// 检测是左键，还是右键，中间按键
		// 鼠标点击的下标，0左 1右 2中
		for (int i = 0; i < 2; i++)
		{
			// Vector3.zero doubles as "no input", so a press exactly at the screen's bottom-left
			// corner is ignored.
			Vector3 clickPos = TouchInputDown(i);
			// 如果当前入力状态有变化
            if (clickPos != Vector3.zero && Camera.main != null && UICamera.Raycast(clickPos) == false)
			{
				//检测 当前入力位置，碰撞点
                if (Physics.Raycast(Camera.main.ScreenPointToRay(clickPos), out m_hit, rayDistance))
				{
					int layer= m_hit.transform.gameObject.layer;
					if (m_ListenerDic.ContainsKey(layer))
					{
						for (int k = 0; k < m_ListenerDic[layer].Count; k++)
						{
							// Listeners get 1 for the left button or first touch and 2 for the
							// right button or second touch.
							m_ListenerDic[layer][k].Invoke(i + 1, m_hit);
						}
					}
				}
			}
		}
	}

	// 检测鼠标的点击，并且计算位置
	private Vector3 TouchInputDown(int index)
	{
		// The editor and desktop players read mouse buttons; other platforms treat the index as a
		// touch slot and react only on TouchPhase.Began.
		if (Application.isEditor || Application.platform == RuntimePlatform.WindowsPlayer ||
			Application.platform == RuntimePlatform.OSXPlayer)
		{
			if (Input.GetMouseButtonDown(index))
			{
				return Input.mousePosition;
			}
		}
		else
		{
			if (Input.touchCount > index && Input.touches[index].phase == TouchPhase.Began)
			{
				return Input.touches[index].position;
			}
		}

		return Vector3.zero;
	}
}
