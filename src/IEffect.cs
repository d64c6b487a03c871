/// <summary>
/// An effect part that can be played and stopped (BaseEffect and its subclasses).
/// </summary>
public interface IEffect
{
    void play();
    void stop();
}
