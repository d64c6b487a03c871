/// <summary>
/// String helpers.
/// </summary>
public static class UtilString
{
    // True for null or "".
    public static bool IsNullOrEmpty(string str)
    {
        return string.IsNullOrEmpty(str);
    }
}
