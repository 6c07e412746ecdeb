using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using PolyType;
using Shared.Common.ValueObjects;

namespace Shared.Common.Common;

/// <summary>
/// Represents a serializable order/sort criterion for queries.
/// </summary>
/// <param name="PropertyName">
/// Gets or sets the property name to order by.
/// For nested properties, uses dot notation (e.g., "User.Name").
/// </param>
/// <param name="Direction">Gets or sets the sort direction.</param>
[GenerateShape, ExcludeFromCodeCoverage]
public partial record SerializableOrderCriterion(string PropertyName, SortDirection Direction)
{
    /// <summary>
    /// Turns an expression-based <see cref="OrderCriterion{T}"/> into its serializable form (property path + direction).
    /// </summary>
    public static SerializableOrderCriterion FromOrderCriterion<T>(OrderCriterion<T> orderCriterion)
    {
        Expression body = orderCriterion.KeySelector.Body;
        while (body is UnaryExpression { NodeType: ExpressionType.Convert or ExpressionType.ConvertChecked } unary)
            body = unary.Operand;

        var names = new List<string>();
        while (body is MemberExpression member)
        {
            names.Insert(0, member.Member.Name);
            body = member.Expression!;
        }

        if (body is not ParameterExpression || names.Count == 0)
            throw new ArgumentException("The order key must be a property path of the entity.", nameof(orderCriterion));

        return new SerializableOrderCriterion(string.Join(".", names), orderCriterion.Direction);
    }

    /// <summary>
    /// Rebuilds the <see cref="OrderCriterion{T}"/> for <typeparamref name="T"/> from a serializable criterion.
    /// </summary>
    public static OrderCriterion<T> ToOrderCriterion<T>(SerializableOrderCriterion criterion)
    {
        var parameter = Expression.Parameter(typeof(T), "x");
        Expression body = parameter;
        foreach (var name in criterion.PropertyName.Split('.'))
            body = Expression.PropertyOrField(body, name);

        var keySelector = Expression.Lambda<Func<T, object?>>(Expression.Convert(body, typeof(object)), parameter);
        return new OrderCriterion<T>(keySelector, criterion.Direction);
    }

    /// <summary>
    /// Rebuilds the <see cref="OrderCriterion{T}"/> for <typeparamref name="T"/> from this criterion.
    /// </summary>
    public OrderCriterion<T> ToOrderCriterion<T>() => ToOrderCriterion<T>(this);
}
