/*
 * Switches a list of objects on one by one at set times after the effect starts, and off again
 * when it stops. onEffectPlay flags a restart; the next onUpdate turns them all off and rewinds
 * the life timer. From then on, each frame turns on every object whose deltaTime the timer has
 * passed, until lifeTime runs out. Objects are also turned off in Start, in stop, and whenever
 * this object is disabled.
 */
using UnityEngine;
using System;
using SLua;

[Serializable]
public class ActiveGO
{
    public GameObject go;
    public float deltaTime = 0f;
}

/// <summary>
/// 定时设置物体
/// </summary>
public class Efx_SetActive : BaseEffect
{
    public ActiveGO[] agoSet;

    public bool IsDisableWhileDone;
    protected bool isReStart;
    public float lifeTime = 10;
    float time_life_buf = 0;

    public override void stop()
    {
        if (agoSet != null)
        {
            int len = agoSet.Length;
            for (int i = 0; i < len; i++)
            {
                if (agoSet[i].go.activeSelf)
                {
                    agoSet[i].go.SetActive(false);
                }
            }
        }
    }

    protected override void onEffectPlay()
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
        isReStart = true;
    }

    public Vector3 getPosition()
    {
        return gameObject.transform.position;
    }

    // Use this for initialization
    void Start () 
    {
        stop();
	}

    void OnDisable()
    {
        stop();
    }

    protected override void onUpdate()
    {
        if (isReStart)
        {
            stop();
            time_life_buf = 0f;
            IsPlay = true;
            isReStart = false;
        }

        if (IsPlay)
        {
            // onUpdate only runs within the base duration, so in Once mode entries later than
            // duration never turn on.
            if (time_life_buf < lifeTime)
            {
                if (agoSet != null)
                {
                    int len = agoSet.Length;
                    for (int i = 0; i < len; i++)
                    {
                        // The test is strict and comes before the increment, so an entry with
                        // deltaTime 0 turns on in the second frame.
                        if (time_life_buf > agoSet[i].deltaTime && !agoSet[i].go.activeSelf)
                        {
                            agoSet[i].go.SetActive(true);
                        }
                    }
                }
                time_life_buf += Time.deltaTime;
            }
            else
            {
                if (IsDisableWhileDone && gameObject.activeSelf)
                {
                    gameObject.SetActive(false);
                }
                IsPlay = false;
            }
        }
    }
}
