using UnityEngine;

/// <summary>
/// Base of a MonoBehaviour that exists once. Instance makes its own host object on first use; the
/// host survives scene loads.
/// </summary>
public class SingletonMono<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T m_instance;

    public static T Instance
    {
        get
        {
            // A destroyed instance compares equal to null, so a new host is made.
            if (m_instance == null)
            {
                GameObject go = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(go);
                m_instance = go.AddComponent<T>();
            }
            return m_instance;
        }
    }
}
