using UnityEngine;

/// <summary>
/// Fallback for every platform that is neither Android nor iOS (desktop, editor).
/// </summary>
public class PhoneInfoDefault : PhoneInfo
{
    private static PhoneInfoDefault instance;

    public static new PhoneInfoDefault Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PhoneInfoDefault();
            }
            return instance;
        }
    }

    public override string GetDeviceID()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }
}
