using LitJson;

/// <summary>
/// Reads values of a LitJson object by key.
/// </summary>
public static class JsonHelp
{
    // The number (or numeric text) under key; 0 when missing or not a number.
    public static int getIntValue(JsonData json, string key)
    {
        JsonData value = Get(json, key);
        if (value == null)
        {
            return 0;
        }
        if (value.IsInt)
        {
            return (int)value;
        }
        if (value.IsLong)
        {
            return (int)(long)value;
        }
        if (value.IsDouble)
        {
            return (int)(double)value;
        }
        int result;
        if (value.IsString && int.TryParse((string)value, out result))
        {
            return result;
        }
        return 0;
    }

    // The text under key (a number or bool as its text); "" when missing or null.
    public static string getStringValue(JsonData json, string key)
    {
        JsonData value = Get(json, key);
        if (value == null)
        {
            return string.Empty;
        }
        if (value.IsString)
        {
            return (string)value;
        }
        return value.ToJson();
    }

    private static JsonData Get(JsonData json, string key)
    {
        if (json == null || !json.IsObject || !json.ContainsKey(key))
        {
            return null;
        }
        return json[key];
    }
}
