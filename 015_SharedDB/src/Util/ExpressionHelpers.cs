using System.Linq.Expressions;

namespace Shared.DB.Util;

/// <summary>
/// Holds a value that a built expression reads, so EF Core sends it as a query parameter
/// instead of inlining it as a constant.
/// </summary>
internal sealed class ValueHolder<TValue>(TValue value)
{
    public TValue Value { get; } = value;
}

/// <summary>
/// Swaps one lambda parameter for another while combining expressions.
/// </summary>
internal sealed class ParameterReplacer(ParameterExpression from, Expression to) : ExpressionVisitor
{
    protected override Expression VisitParameter(ParameterExpression node)
    {
        return node == from ? to : base.VisitParameter(node);
    }
}
