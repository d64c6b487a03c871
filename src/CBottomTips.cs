using SLua;

/// <summary>
/// Named only in BindCustom; nothing in the game gives it members.
/// </summary>
[CustomLuaClass]
public class CBottomTips
{
}
