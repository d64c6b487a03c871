/*
 * Each OnGUI pass draws GameProfiler.Instance's FPS panel, and its log while recording; removes
 * itself when no instance exists.
 */
using UnityEngine;

public class GameProfilerGUI : MonoBehaviour
{
    void OnGUI()
    {
        if (GameProfiler.Instance == null)
        {
            Destroy(this);
            return;
        }

        GameProfiler.Instance.DrawFPS();
        if (GameProfiler.Instance.isOpenRecord)
        {
            GameProfiler.Instance.DrawLog();
        }
    }
}
