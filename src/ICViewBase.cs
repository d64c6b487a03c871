/// <summary>
/// Marker for a view manager (CMonUIManager); UI event components keep a reference of this type.
/// Nothing is called through it.
/// </summary>
public interface ICViewBase
{
}
