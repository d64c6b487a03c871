// Stand-in for UnityEngine.PlayerPrefs (engine not available here): values kept as a JSON object
// in persistentDataPath/PlayerPrefs.json.
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        public static string GetString(string key, string defaultValue)
        {
            string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
            if (File.Exists(file))
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
                {
                    JsonElement v;
                    if (doc.RootElement.TryGetProperty(key, out v) && v.ValueKind == JsonValueKind.String)
                    {
                        return v.GetString();
                    }
                }
            }
            return defaultValue;
        }
    }
}
