/*
 * Describes a filter by its included values, its excluded values and how nulls should match.
 */
using Shared.Common.Enums;

namespace Shared.Common.Common;

public record SetFilter<T>(
    IReadOnlyCollection<T> IncludedValues,
    IReadOnlyCollection<T> ExcludedValues,
    NullMatchMode Nulls
)
{
    /// <summary>
    /// Defaults to both value sets empty and nulls ignored.
    /// </summary>
    public SetFilter() : this([], [], NullMatchMode.Ignore)
    {
    }
}
