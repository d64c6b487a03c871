/*
 * Each Update puts the camera m_distance behind the target along world Z, aims at it, then orbits
 * m_rotationX degrees about world X; RotateAround turns the camera as well, so it still faces the
 * target.
 */
using UnityEngine;

public class UICamCtrl : MonoBehaviour {
	/// <summary>
	/// 观察目标
	/// </summary>
	public Transform targetTransform;
	/// <summary>
	/// 观察距离
	/// </summary>
	public float m_distance = 8f;
	/// <summary>
	/// 镜头X轴角度
	/// </summary>
	public float m_rotationX = 45f;
	
	Vector3 rotationAxis = new Vector3(1, 0, 0);

	
	void Update () {
		if(targetTransform == null){
			return;
		}
		transform.position = targetTransform.position;
		transform.position -= Vector3.forward * m_distance;
		
		transform.LookAt(targetTransform);
		transform.RotateAround(targetTransform.position, rotationAxis, m_rotationX);
	}
}
