/// <summary>
/// A per-avatar behaviour driven by its owner (CAvatar): set up once, ticked every frame, reset
/// for reuse from the pool and disposed with the avatar.
/// </summary>
public interface IBehaviour
{
    void onAwake();
    void onUpdate();
    void reset();
    void dispose();
}
