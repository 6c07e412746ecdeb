/*
 * Lists the two sort orders, ascending and descending.
 */
namespace Shared.Common.ValueObjects;

public enum SortDirection
{
    /// <summary>
    /// As the first member, Ascending is the default value.
    /// </summary>
    Ascending,
    Descending
}
