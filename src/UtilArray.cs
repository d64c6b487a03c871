using System.Collections;

/// <summary>
/// Collection helpers.
/// </summary>
public static class UtilArray
{
    // True for null or no elements. Arrays, lists, queues and dictionaries are all ICollection.
    public static bool IsNullOrEmpty(ICollection collection)
    {
        return collection == null || collection.Count == 0;
    }
}
