using UnityEngine;

public class CPressRecVoice : MonoBehaviour {
	public string pressEventID;
	public string clickEventID;
	public string gestureEventID;

	/// <summary>
	/// 手势状态
	/// </summary>
	private enum GestureType{
		NONE = -1,//开始状态
		STATIC = 0,//静止
		UPWARD = 1,//向上滑动
		DOWN = 2,
		LEFT = 3,
		RIGHT = 4
	}

	/// <summary>
	/// 长按触发时长
	/// </summary>
	public float pressTime = 0.1f;

	/// <summary>
	/// 开始录音的最大时长
	/// </summary>
	public float maxTime = 15;

	// 是否按下
	private bool m_bPress;

	// 当前倒数时间
	private float currentTime = 0f;

	// 是否推送按下事件
	private bool isSend;

	/// <summary>
	/// 当前手势状态（0：静止、1：向上滑动）
	/// </summary>
	private int curGestureType;

	/// <summary>
	/// 最大限时倒数计时
	/// </summary>
	private float curLimitTime;

	/// <summary>
	/// 触控起始坐标
	/// </summary>
	/// <value>The first touch position.</value>
	private Vector2 firstTouchPos {
		get;
		set;
	}
		
	/// <summary>
	/// 触控当前坐标
	/// </summary>
	/// <value>The cur touch pos.</value>
	private Vector2 curTouchPos{
		get;
		set;
	}

	void Start()
	{
		ResetData ();
	}

	void Update()
	{
		if(m_bPress && !isSend)
		{
			currentTime -= Time.deltaTime;
			if(currentTime <= 0 && !string.IsNullOrEmpty(pressEventID))
			{
                CMonUIManager.getInstance().sendEvent(pressEventID, gameObject, "START", gameObject.name);
				isSend = true;
			}
		}
		JudgeTouchGesture ();

		CountMaxTimeLimit ();
	}

	/// <summary>
	/// 判断触屏手势
	/// </summary>
	void JudgeTouchGesture(){
		if (!isSend) {
			return;
		}

		if (Input.touchCount > 0) {
			if (Input.touches [0].phase == TouchPhase.Began) {
				firstTouchPos = Input.touches [0].position;
				curTouchPos = Input.touches [0].position;
			} else if (Input.touches [0].phase == TouchPhase.Moved) {
				curTouchPos = Input.touches [0].position;
			} else if (Input.touches [0].phase == TouchPhase.Canceled
				|| Input.touches [0].phase == TouchPhase.Ended) {
				ResetData ();
				return;
			}
		}


		int curType;
		if ((firstTouchPos - curTouchPos).y < -80) {
			curType = (int)GestureType.UPWARD;
		} else {
			curType = (int)GestureType.STATIC;
		}

		if (curType != curGestureType) {
			switch(curType){
			case (int)GestureType.UPWARD:
				if(!string.IsNullOrEmpty (gestureEventID)){
					CMonUIManager.getInstance().sendEvent (gestureEventID, gameObject, curType + "", gameObject.name);
				}

				break;
			case (int)GestureType.STATIC:
				if (!string.IsNullOrEmpty (gestureEventID)) {
					CMonUIManager.getInstance ().sendEvent (gestureEventID, gameObject, curType + "", gameObject.name);
				}

				break;
			default:
				break;
			}
			curGestureType = curType;
		}
	}
		
	void OnPress(bool pBool)
	{
		m_bPress = pBool;

		if(m_bPress)
		{
			isSend = false;
			currentTime = this.pressTime;
			#if UNITY_EDITOR
			firstTouchPos = Input.mousePosition;
			#else
			firstTouchPos = InputMotion.DeviceInputPosition;
			#endif
		}
		else
		{
			if(currentTime <= 0)
			{
				if(!string.IsNullOrEmpty(pressEventID))
				{
					CMonUIManager.getInstance().sendEvent(pressEventID, gameObject, "END", gameObject.name);
					ResetData ();
				}
			}

			else
			{
				if(!string.IsNullOrEmpty(clickEventID))
				{
					CMonUIManager.getInstance().sendEvent(clickEventID, gameObject, "CLICK", gameObject.name);
				}
			}
		}
	}

	/// <summary>
	/// 重置数据
	/// </summary>
	void ResetData(){
		firstTouchPos = Vector2.zero;
		curTouchPos = Vector2.zero;
		m_bPress = false;
		isSend = false;
		curGestureType = (int)GestureType.STATIC;
		curLimitTime = maxTime;
	}

	/// <summary>
	/// 限制最长录音时间
	/// </summary>
	void CountMaxTimeLimit(){
		if (!isSend) {
			return;
		}

		curLimitTime -= Time.deltaTime;
		if (curLimitTime <= 0) {
			CMonUIManager.getInstance().sendEvent(pressEventID, gameObject, "SEND", gameObject.name);
			ResetData ();
		}
			
	}
}
