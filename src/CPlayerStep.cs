using SLua;

/// <summary>
/// Per-frame step of the local player, ticked by CUpdatework in LateUpdate after the Lua events.
/// It has no work of its own, so onUpdate does nothing.
/// </summary>
[CustomLuaClass]
public class CPlayerStep
{
    private static CPlayerStep m_instance;

    public static CPlayerStep getInstance()
    {
        if (m_instance == null)
        {
            m_instance = new CPlayerStep();
        }
        return m_instance;
    }

    [DoNotToLua]
    public void onUpdate()
    {
    }
}
