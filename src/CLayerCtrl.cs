/*
 * Moves the whole object tree to layerShow once the object is off layerHide; mLastLayer makes the
 * recursive change run once per such transition and again after each enable.
 */
using UnityEngine;

public class CLayerCtrl : MonoBehaviour
{
	public int layerShow;
	public int layerHide;
	
	private int mLastLayer = -1;
	private int mCurrLayer = -1;

	private void OnEnable()
	{
		mLastLayer = -1;
	}

	private void LateUpdate()
	{
		mCurrLayer = gameObject.layer;
		if (mCurrLayer == layerHide)
		{
			mLastLayer = layerHide;
		}
		else
		{
			if (mLastLayer != layerShow)
			{
				UtilGameObject.ChangeLayerRecursively(transform, layerShow);
				mLastLayer = layerShow;
			}
		}
	}
}
