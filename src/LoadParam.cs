/// <summary>
/// Declares an empty class with no fields, properties, constructors or methods.
/// </summary>
public class LoadParam
{
}
