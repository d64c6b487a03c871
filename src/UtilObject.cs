using System;
using System.Globalization;

/// <summary>
/// Loose conversions of settings text, JSON numbers, enums and Lua results.
/// </summary>
public static class UtilObject
{
    // "true"/"True" or a non-zero number give true; null, "", "false" and anything else false.
    public static bool ToBool(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return false;
        }
        bool b;
        if (bool.TryParse(str, out b))
        {
            return b;
        }
        double d;
        return double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out d) && d != 0;
    }

    // null gives 0; a string is parsed (not a number: 0); numbers, enums and bools are converted
    // (a double rounds to the nearest integer).
    public static int ToInt32(object obj)
    {
        if (obj == null)
        {
            return 0;
        }
        string str = obj as string;
        if (str != null)
        {
            double d;
            if (!double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                return 0;
            }
            return Convert.ToInt32(d);
        }
        return Convert.ToInt32(obj, CultureInfo.InvariantCulture);
    }

    // Rounds to the nearest integer.
    public static long ToInt64(float value)
    {
        return Convert.ToInt64(value);
    }

    public static float ToFloat(long value)
    {
        return value;
    }
}
