using System.Collections.Generic;
using System.Linq.Expressions;
using PolyType;
using PolyType.Abstractions;

namespace Shared.Common.Common;

/// <summary>
/// Represents a serializable filter criterion for querying.
/// </summary>
[GenerateShape]
public partial class SerializableFilterCriterion
{
    /// <summary>
    /// Gets or sets the property name to filter on.
    /// For nested properties, uses dot notation (e.g., "User.Name").
    /// </summary>
    public required string PropertyName { get; set; }

    /// <summary>
    /// Gets or sets the comparison operator.
    /// </summary>
    public required ComparisonOperator Operator { get; set; }

    /// <summary>
    /// Gets or sets the primary value to compare against.
    /// </summary>
    public string? Value { get; set; }

    /// <summary>
    /// Gets or sets the secondary value (used for Between operator).
    /// </summary>
    public string? SecondValue { get; set; }

    /// <summary>
    /// Gets or sets the collection of values (used for In/NotIn operators).
    /// </summary>
    public List<string?>? Values { get; set; }

    /// <summary>
    /// Gets or sets whether string comparisons should be case-sensitive.
    /// Default is <see langword="false"/> (case-insensitive).
    /// </summary>
    public bool IsCaseSensitive { get; set; }
}
