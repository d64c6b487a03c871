/// <summary>
/// iOS implementation, reached through PhoneInfo.Instance.
/// </summary>
public class PhoneInfoIOS : PhoneInfo
{
    /// <summary>
    /// Made on the first read of Instance and reused after that.
    /// </summary>
    private static PhoneInfoIOS instance;

    public static new PhoneInfoIOS Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PhoneInfoIOS();
            }
            return instance;
        }
    }

    /// <summary>
    /// Reached on iPhone through PhoneInfo.Instance; the ID comes from iosUtil.
    /// </summary>
    public override string GetDeviceID()
    {
        return iosUtil.GetDeviceUID();
    }
}
