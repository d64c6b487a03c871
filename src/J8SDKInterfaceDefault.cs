/*
 * Fallback implementation of the SDK facade, returned by J8SDKInterface.Instance on every platform
 * other than Android, including the editor. Like the Android class, it holds one lazily created
 * object, and each override does nothing or returns 0 or an empty string.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class J8SDKInterfaceDefault : J8SDKInterface
{
    private static J8SDKInterfaceDefault instance;

    public static new J8SDKInterfaceDefault Instance
    {
        get
        {
            // Created on the first read; later reads return the same object.
            if (instance == null)
            {
                instance = new J8SDKInterfaceDefault();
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
