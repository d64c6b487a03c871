/*
 * Roll tweens the current entry of itemList linearly to endPos at speed through iTween, and
 * OnComplete then advances index so the next call moves the next entry.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// UI数字单个滚动脚本，用于指向性滚动
/// </summary>
public class CNumBerRoll : MonoBehaviour {
	/// <summary>
	/// 数字列表
	/// </summary>
	public Transform[] itemList;

	/// <summary>
	/// 移动到位置
	/// </summary>
	public Vector3 endPos;

	/// <summary>
	/// 滚动速度
	/// </summary>
	public float speed = 2f;

	/// <summary>
	/// 滚动次数
	/// </summary>
	public int rollTimes = 2;

	public int index = 0;
	void Start () {

	}
	
	void Update () {

	}

	private void Roll()
	{

			Hashtable ht = new Hashtable();
			ht.Add("easeType", iTween.EaseType.linear);
			ht.Add("speed", speed);
			ht.Add("position", endPos);
			ht.Add("oncomplete", "OnComplete");
			ht.Add("oncompletetarget", gameObject);
			ht.Add("onupdate","OnUpdateTween");
			ht.Add("onupdatetarget",gameObject);
			// The hashtable passes itself as the argument to OnUpdateTween.
			ht.Add("onupdateparams",ht);
			iTween.MoveTo(itemList[index].gameObject,ht);
	}

	private void OnUpdateTween(Hashtable pArgs)
	{

	}

	private void OnComplete()
	{
		index ++;
		// Wraps around: with 3 items, index 2 becomes 0.
		index = index%itemList.Length;

	}
}
