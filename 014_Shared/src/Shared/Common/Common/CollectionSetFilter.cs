namespace Shared.Common.Common;

/// <summary>
/// How the values of a collection must match the filter's set.
/// </summary>
public enum CollectionSetMatchMode
{
    /// <summary>The collection holds exactly the filter's values.</summary>
    Exactly,
    /// <summary>The collection holds at least one of the filter's values.</summary>
    Any,
    /// <summary>The collection holds none of the filter's values.</summary>
    None
}

/// <summary>
/// A filter on a collection of values (e.g. the egg sizes mapped to a product).
/// </summary>
public class CollectionSetFilter<T>
{
    public List<T> Values { get; set; } = [];

    public CollectionSetMatchMode Mode { get; set; }

    public static CollectionSetFilter<T> WithExactly(IEnumerable<T> values)
        => new() { Values = values.Distinct().ToList(), Mode = CollectionSetMatchMode.Exactly };
}
