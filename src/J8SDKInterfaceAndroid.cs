/*
 * Android implementation of the SDK facade, returned by J8SDKInterface.Instance when
 * Application.platform is Android. It keeps one object created on first access of its own
 * Instance, and every override does nothing or returns 0 or an empty string, the same as the base.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Concurrent;

public class J8SDKInterfaceAndroid : J8SDKInterface
{
    private static J8SDKInterfaceAndroid instance;

    public static new J8SDKInterfaceAndroid Instance
    {
        get
        {
            // The object is created on the first read and returned by every later read.
            if (instance == null)
            {
                instance = new J8SDKInterfaceAndroid();
            }
            return instance;
        }
    }

    public override int GetPlatformID()
    {
        return 0;
    }

    public override string GetChannelID()
    {
        return "";
    }

    public override void Init()
    {

    }

    public override void Login()
    {
    }

    public override void Logout()
    {
    }

    public override void CreateRole(J8ExtraGameData roleData)
    {

    }

    public override void UpdatePlayerInfo(J8ExtraGameData roleData)
    {

    }

    public override void UpdateLevel(J8ExtraGameData roleData)
    {

    }

    public override void Pay(J8Params payData)
    {

    }

    public override void QuitApplication()
    {
    }

    public override int GetSDKPlatformType()
    {
        return 0;
    }
}
