/// <summary>
/// Android implementation, reached through PhoneInfo.Instance.
/// </summary>
public class PhoneInfoAndroid : PhoneInfo
{
    /// <summary>
    /// Made on the first read of Instance and reused after that.
    /// </summary>
    private static PhoneInfoAndroid instance;

    /// <summary>
    /// Hides PhoneInfo.Instance, so reading it here gives the Android object on any platform.
    /// </summary>
    public static new PhoneInfoAndroid Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PhoneInfoAndroid();
            }
            return instance;
        }
    }

    public override string GetDeviceID()
    {
        return AndroidUtil.GetDeviceUID();
    }
}
