using UnityEngine;
using SLua;

/// <summary>
/// Named only in BindCustom; nothing in the game gives this component members.
/// </summary>
[CustomLuaClass]
public class CButtonVoice : MonoBehaviour
{
}
