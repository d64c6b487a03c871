// Stand-in for UnityEngine.ScriptableObject (engine not available here): the base of data assets
// that are not on a GameObject.

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }
}
