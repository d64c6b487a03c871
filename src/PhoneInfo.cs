using UnityEngine;

/// <summary>
/// Device facade whose static Instance picks the implementation by runtime platform.
/// </summary>
public class PhoneInfo
{
    public static PhoneInfo Instance
    {
        get
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return PhoneInfoAndroid.Instance;
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return PhoneInfoIOS.Instance;
            }
            else
            {
                return PhoneInfoDefault.Instance;
            }
        }
    }

    /// <summary>
    /// Base default is an empty string; every platform class overrides it.
    /// </summary>
    public virtual string GetDeviceID()
    {
        return "";
    }
}
