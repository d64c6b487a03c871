/*
 * Tells a long press from a click. While pressed, Update counts pressTime down and sends "START"
 * once when it runs out. On release, "END" is sent if the countdown has finished, otherwise
 * clickEventID gets "CLICK".
 */
using UnityEngine;
public class CPress : MonoBehaviour {
	public string pressEventID;
	public string clickEventID;
	public float pressTime;
	private bool m_bPress;
	private Transform m_transform;
	void Start()
	{
		m_transform = transform;
	}

	private float currentTime = 0f;
	private bool isSend;
	void Update()
	{
		if(m_bPress && !isSend)
		{
			currentTime -= Time.deltaTime;
			if(currentTime <= 0 && !string.IsNullOrEmpty(pressEventID))
			{
                CMonUIManager.getInstance().sendEvent(pressEventID, m_transform.gameObject, "START", m_transform.gameObject.name);
				isSend = true;
			}
		}
	}

    void OnEnable()
    {
        m_bPress = false;
    }
	void OnPress()
	{
		// The flag flips on each call instead of reading a pressed argument, so press and release
		// calls must alternate; OnEnable resets it to false.
		m_bPress = !m_bPress;

		if(m_bPress)
        {
			isSend = false;
			currentTime = this.pressTime;
		}
		else
		{
			if(currentTime <= 0)
			{
				if(!string.IsNullOrEmpty(pressEventID))
				{
					CMonUIManager.getInstance().sendEvent(pressEventID, m_transform.gameObject, "END", m_transform.gameObject.name);
				}
			}
		
			else
			{
				if(!string.IsNullOrEmpty(clickEventID))
				{
					CMonUIManager.getInstance().sendEvent(clickEventID, m_transform.gameObject, "CLICK", m_transform.gameObject.name);
				}
			}
		}
	}
}
