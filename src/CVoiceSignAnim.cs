/*
 * Animates a voice level indicator by showing the first mLevel children and hiding the rest,
 * choosing a new random level after a random delay.
 */
using UnityEngine;

public class CVoiceSignAnim : MonoBehaviour 
{
	public int LEVEL_MAX = 6;
	public int LEVEL_MIN = 1;
	public float INTERVAL_MAX = 0.8f;
	public float INTERVAL_MIN = 0.2f;

    private float mInterval = 0f;
    private int mLevel = 6;

	void Update () 
	{
		if (mInterval <= 0f)
		{
			mInterval = Random.Range(INTERVAL_MIN, INTERVAL_MAX);
			// The integer Random.Range excludes its maximum, so levels run from LEVEL_MIN to
			// LEVEL_MAX - 1 (1 to 5 by default).
			mLevel = Random.Range(LEVEL_MIN, LEVEL_MAX);

			for (int i=0;i<transform.childCount;i++)
			{
				transform.GetChild(i).gameObject.SetActive(i+1<=mLevel);
			}
		}

		mInterval -= Time.deltaTime;
	}
}
