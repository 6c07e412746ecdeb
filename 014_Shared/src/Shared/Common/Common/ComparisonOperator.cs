namespace Shared.Common.Common;

/// <summary>
/// Comparison used by a <see cref="SerializableFilterCriterion"/>.
/// </summary>
public enum ComparisonOperator
{
    Equal,
    NotEqual,
    Between,
    In,
    NotIn
}
