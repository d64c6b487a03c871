/// <summary>
/// iOS implementation; no native SDK is linked, so every call does nothing (Pay answers nothing:
/// unpaid). J8SDKInterface.Instance does not pick it.
/// </summary>
public class J8SDKInterfaceIOS : J8SDKInterface
{
    private static J8SDKInterfaceIOS instance;

    public static new J8SDKInterfaceIOS Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new J8SDKInterfaceIOS();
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
