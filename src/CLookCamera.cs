/*
 * Keeps this object turned the same way as the main camera and enlarges it with distance from that
 * camera. The static mMainDisToCamera is shared by all instances and is measured once, by the
 * instance whose parent is the player's own avatar.
 */
using UnityEngine;

public class CLookCamera : MonoBehaviour
{
	private Transform mTfCamera;
	private static float mMainDisToCamera;
	private float mSelfDisToCamera;
	public float scaleRadio = 0.8f;
	public float rangeRadio = 1.1f;
	
	private void OnEnable()
	{
		GetCameraTf();
		Look();
	}

	private void LateUpdate()
	{
		GetCameraTf();
		Look();
		Scale();
	}

	private void GetCameraTf()
	{
		if(null == mTfCamera && null != CCamera.getInstance().mainCamera)
			mTfCamera = CCamera.getInstance().mainCamera.transform;
	}

	private void Look()
	{
		if(null != mTfCamera)
			transform.eulerAngles = mTfCamera.eulerAngles;
	}

	private void Scale()
	{
		if(null == mTfCamera)
			return;
		
		if (mMainDisToCamera == 0 && CAvatarManager.getInstance().GetMyself() != null && CAvatarManager.getInstance().GetMyself().transform == transform.parent)
		{
			mMainDisToCamera = Vector3.Distance(transform.position, mTfCamera.position);
		}

		if (mMainDisToCamera > 0)
		{
			mSelfDisToCamera = Vector3.Distance(transform.position, mTfCamera.position);
			// Scale changes only beyond rangeRadio times the reference distance and is left as it
			// was from twice onward; e.g. ratio 1.5 gives 1.5 × 0.8 = 1.2.
			if (mSelfDisToCamera > mMainDisToCamera * rangeRadio)
			{
				float tRadio = mSelfDisToCamera / mMainDisToCamera;
				if (tRadio < 2)
				{
					transform.localScale = Vector3.one * tRadio * scaleRadio;
				}
			}
		}
	}
}
