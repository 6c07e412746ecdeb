using PolyType;

namespace Shared.Common.Common;

/// <summary>
/// Represents a serializable order/sort criterion for queries.
/// </summary>
[GenerateShape]
public partial class SerializableOrderCriterion
{
    /// <summary>
    /// Gets or sets the property name to order by.
    /// For nested properties, uses dot notation (e.g., "User.Name").
    /// </summary>
    public required string PropertyName { get; set; }

    /// <summary>
    /// Gets or sets the sort direction.
    /// </summary>
    public required SortDirection Direction { get; set; }
}
