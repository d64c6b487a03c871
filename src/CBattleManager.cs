/*
 * Queues delayed damage events and sends each one to the Lua function battle_aoi.Damage once its
 * delay runs out. The singleton is added to the main camera's object. Its Start loads the
 * "ui_float_battle" prefab and parents it under the game UI container for floating blood numbers.
 * SetDamageList takes a pooled DamagePack, fills it and enables the component. Update counts each
 * delay down by Time.deltaTime, fires and recycles expired packs, and disables itself once the
 * queue is empty.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;

[CustomLuaClass]
public class CBattleManager : MonoBehaviour
{
	public static CBattleManager g_instance;

    private static GameObject followContent;
    
	private CFollowBlood followBlood;
	
	private static GameObject sceneUIContent;

	private DamagePack m_damageData;
	private int m_damageCount;
	private List<DamagePack> m_usingDamageList = new List<DamagePack>();
	private List<DamagePack> m_freeDamageList = new List<DamagePack>();
	private string m_luaFunStr = "battle_aoi.Damage";

	public static CBattleManager getInstance()
	{
		if (g_instance == null)
		{
			// The UI container is captured before AddComponent, so it is set by the time
			// InitComponent needs it.
			GameObject mainObj = CCamera.getInstance().mainCamera.gameObject;
			sceneUIContent = CCamera.getInstance().uiGame;
			g_instance = mainObj.AddComponent<CBattleManager>();
		}

		return g_instance;
	}

	void Start()
	{
		CLoaderManager.GetInstance().LoadAsyn(
			"ui_float_battle",
			InitComponent,
			true, false, null, true
		);
    }

    private void InitComponent(string assetName, UnityEngine.Object obj, object info)
    {
        followContent = (GameObject)obj;
        followContent.transform.parent = sceneUIContent.transform;
        followContent.transform.localScale = Vector3.one;
        // followBlood is set only here, after the async load, so onFollowBlood needs this load to
        // have finished.
        followBlood = followContent.GetComponent<CFollowBlood>();
        followBlood.followContainer = followContent.transform;
        followBlood.mFollowClone = followContent.transform.Find("ui_blood").gameObject;
    }
    
    public void SetDamageList(object pParam, float pTime)
	{
        DamagePack pack = null;
		if (m_freeDamageList.Count > 0)
		{
			pack = m_freeDamageList[0];
			m_freeDamageList.RemoveAt(0);
		}
		else
		{
			pack = new DamagePack();
		}

		pack.param = pParam;
		pack.time = pTime;

		m_usingDamageList.Add(pack);
		m_damageCount++;

		// Re-enables Update, which switches itself off when nothing is pending.
		enabled = true;
	}

	void Update()
	{
		if (m_damageCount <= 0)
		{
			enabled = false;
			return;
		}

		// After a removal, the loop lowers both i and the count so the element that moved into
		// slot i is checked next. For example, with three packs where the second expires, i goes
		// back to 1 and reaches the former third pack.
		for (int i = 0; i < m_damageCount; ++i)
		{
			m_damageData = m_usingDamageList[i];
			if (m_damageData.time <= 0)
			{
				CLuaManager.getInstance().callFunction(m_luaFunStr, m_damageData.param);

				m_usingDamageList.Remove(m_damageData);
				m_freeDamageList.Add(m_damageData);
				m_damageCount--;
				--i;
			}
			else
			{
				// A pack whose time reaches zero here fires on the next frame's pass.
				m_damageData.time -= Time.deltaTime;
			}
		}
	}

    public void onFollowBlood(CAvatar pTarget, string pDamage, int pType, float pTime, uint pAttacker)
    {
        followBlood.Add(pDamage, pTime, pTarget, pType, pAttacker);
    }

	protected class DamagePack
	{
		public float time;
		public object param;
	}
}
