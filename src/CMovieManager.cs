/*
 * Lua-facing component added to the main camera on first request; PlayMovie appends ".mp4" to the
 * name and plays it full screen on black with controls hidden.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class CMovieManager : MonoBehaviour
{

    static CMovieManager g_instance;
    public static CMovieManager getInstance()
    {
        if (!g_instance)
        {
            GameObject goCamera = CCamera.getInstance().mainCamera.gameObject;
            g_instance = goCamera.AddComponent<CMovieManager>();
        }
        return g_instance;
    }

    public void PlayMovie(string pName)
    {
        Handheld.PlayFullScreenMovie(pName + ".mp4", Color.black, FullScreenMovieControlMode.Hidden);
    }
}
