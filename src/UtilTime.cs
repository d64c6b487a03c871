using System;
using SLua;

/// <summary>
/// Clock helpers in Unix epoch seconds.
/// </summary>
[CustomLuaClass]
public static class UtilTime
{
    // Now.
    public static int GetTimeStamp()
    {
        return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    // The next time the local clock shows hour:minute:second, later than now.
    // Example: at 23:00, GetNextTimeStamp(0, 0, 0) is one hour from now.
    public static int GetNextTimeStamp(int hour, int minute, int second)
    {
        DateTime now = DateTime.Now;
        DateTime next = now.Date.AddHours(hour).AddMinutes(minute).AddSeconds(second);
        if (next <= now)
        {
            next = next.AddDays(1);
        }
        return (int)new DateTimeOffset(next).ToUnixTimeSeconds();
    }
}
