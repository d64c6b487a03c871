/*
 * Sends EventID with targetKey once a press has been held for Duration seconds; releasing earlier
 * cancels it.
 */
using UnityEngine;

/// <summary>
/// 长按事件响应
/// 需要挂在待响应的对象上
/// </summary>
public class CPressEvent : MonoBehaviour {	

    public ICViewBase m_UIManager = null;
	public string targetKey;//推送参数1
    public string EventID;//推送参数2    
    bool m_bPress = false;//是否按下    
    public float Duration = 2f;//按下时长
    float _lastPress = -1f;
    void Start () 
    {
        
	}


    // Update is called once per frame
    void Update()
    {
        // Uses real time, so time scale has no effect: with Duration 2 and a press at 10.0, the
        // event fires on the first frame after 12.0.
        if (m_bPress && Duration > 0 && Time.realtimeSinceStartup - _lastPress > Duration)
        {            
            if (!string.IsNullOrEmpty(EventID))
            {
                CMonUIManager.getInstance().sendEvent(EventID, gameObject, targetKey, gameObject.name);
            }
            // Clearing the flag makes the event fire only once per press.
            m_bPress = false;
        }
    }

    void OnPress(bool pressed)
    {
        m_bPress = pressed;
        if (pressed)
        {
            _lastPress = Time.realtimeSinceStartup;
        }
	}
}
