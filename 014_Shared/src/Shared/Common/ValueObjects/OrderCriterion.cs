using System.Linq.Expressions;

namespace Shared.Common.ValueObjects;

/// <summary>
/// One ordering step for a query of <typeparamref name="T"/>: the key to order by and the direction.
/// </summary>
public class OrderCriterion<T>
{
    public OrderCriterion(Expression<Func<T, object?>> keySelector, SortDirection direction = SortDirection.Ascending)
    {
        KeySelector = keySelector;
        Direction = direction;
    }

    public Expression<Func<T, object?>> KeySelector { get; }

    public SortDirection Direction { get; }
}
