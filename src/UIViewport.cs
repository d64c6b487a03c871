/*
 * Each frame, fits this camera's viewport to the screen rectangle between two marker transforms as
 * seen by a source camera, and scales its orthographic size with the rectangle's height. The
 * camera is disabled while the top-left marker is inactive.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	
	public Transform topLeft;
	public Transform bottomRight;
	
	public float fullSize = 1f;
	
	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera>();

		if (sourceCamera == null)
		{
			// Falls back to the main camera when no source camera is assigned.
			sourceCamera = Camera.main;
		}
	}

	void LateUpdate ()
	{
		// If either marker is unassigned, the camera's enabled state is left as it is.
		if (topLeft != null && bottomRight != null)
		{
			if(topLeft.gameObject.activeInHierarchy)
			{
				Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
				Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

				// Viewport coordinates are normalized from the bottom-left corner, so y comes from
				// the bottom-right marker. For example, tl (100,500) and br (300,200) on a
				// 1000x1000 screen give x 0.1, y 0.2, width 0.2 and height 0.3.
				Rect v = new Rect(tl.x / Screen.width, br.y / Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

				// With fullSize 1 and a height of 0.3, the orthographic size becomes 0.3.
				float ratio = fullSize * v.height;

				if (v != mCam.rect) mCam.rect = v;
				if (mCam.orthographicSize != ratio) mCam.orthographicSize = ratio;
					
				mCam.enabled = true;
			}
			else
			{
				mCam.enabled = false;
			}
			
		}
	}
}
