using System.Linq.Expressions;
using Shared.Common.ValueObjects;

namespace Shared.DB.Util;

/// <summary>
/// Reads an OrderCriterion's key and direction for the repositories' ordering.
/// </summary>
internal static class OrderCriterionUtil
{
    public static Expression<Func<T, object?>> GetKeySelector<T>(OrderCriterion<T> criterion) => criterion.KeySelector;

    public static bool IsDescending<T>(OrderCriterion<T> criterion) => criterion.Direction == SortDirection.Descending;
}
