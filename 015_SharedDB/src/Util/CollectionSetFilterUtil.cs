using System.Linq.Expressions;
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.DB.Util;

/// <summary>
/// Turns a CollectionSetFilter on a collection navigation into a query condition on the
/// collection's live (not soft-deleted) rows:
///  - Exactly: the values of the rows are exactly the filter's values (no row without one, and
///    every value present);
///  - Any: some row has one of the values;
///  - None: no row has any of the values.
/// </summary>
internal static class CollectionSetFilterUtil
{
    public static IQueryable<T> Apply<T, TChild, TValue, TKey>(
        IQueryable<T> query,
        CollectionSetFilter<TValue> setFilter,
        Expression<Func<T, IEnumerable<TChild>>> collection,
        Expression<Func<TChild, TKey>> valueSelector)
        where TChild : BaseDbEntity
    {
        var keys = (setFilter.Values ?? []).Select(v => (TKey)(object)v!).Distinct().ToList();

        var collectionExpression = collection.Body;
        var child = Expression.Parameter(typeof(TChild), "child");
        var childValue = new ParameterReplacer(valueSelector.Parameters[0], child).Visit(valueSelector.Body);
        Expression live = Expression.Not(Expression.Property(child, nameof(BaseDbEntity.IsDeleted)));
        Expression keysExpression = Expression.Property(Expression.Constant(new ValueHolder<List<TKey>>(keys)), nameof(ValueHolder<List<TKey>>.Value));
        Expression inSet = Expression.Call(keysExpression, typeof(List<TKey>).GetMethod(nameof(List<TKey>.Contains))!, childValue);

        Expression Any(Expression predicate) => Expression.Call(typeof(Enumerable), nameof(Enumerable.Any), [typeof(TChild)],
            collectionExpression, Expression.Lambda(predicate, child));

        Expression body;
        switch (setFilter.Mode)
        {
            case CollectionSetMatchMode.Any:
                body = Any(Expression.AndAlso(live, inSet));
                break;
            case CollectionSetMatchMode.None:
                body = Expression.Not(Any(Expression.AndAlso(live, inSet)));
                break;
            default:
                // No live row outside the set ...
                body = Expression.Not(Any(Expression.AndAlso(live, Expression.Not(inSet))));
                // ... and every value of the set present.
                if (keys.Count > 0)
                {
                    var matching = Expression.Call(typeof(Enumerable), nameof(Enumerable.Where), [typeof(TChild)],
                        collectionExpression, Expression.Lambda(Expression.AndAlso(live, inSet), child));
                    var values = Expression.Call(typeof(Enumerable), nameof(Enumerable.Select), [typeof(TChild), typeof(TKey)],
                        matching, Expression.Lambda(childValue, child));
                    var distinctCount = Expression.Call(typeof(Enumerable), nameof(Enumerable.Count), [typeof(TKey)],
                        Expression.Call(typeof(Enumerable), nameof(Enumerable.Distinct), [typeof(TKey)], values));
                    body = Expression.AndAlso(body, Expression.Equal(distinctCount, Expression.Constant(keys.Count)));
                }
                break;
        }

        return query.Where(Expression.Lambda<Func<T, bool>>(body, collection.Parameters[0]));
    }
}
