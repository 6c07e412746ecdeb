/*
 * Fills reference navigations on plain objects, such as query projections, which EF never tracked
 * and so never fixed up. LoadAsync groups the include paths by their first segment and collects
 * each group's distinct foreign key ids from the items. It then calls LoadSetAsync once per group
 * through reflection, so each group costs one untracked query, and sets each item's navigation
 * from the returned id map. LoadSetAsync strips soft-deleted children from the deeper paths
 * through EntityGraphUtil.
 */
using System.Collections;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;

namespace Shared.DB.Util;

/// <summary>
/// Fills the navigation properties of objects that EF did not materialize as entities (query
/// projections such as stock levels and movements). For each include path "A.B.C" the object's
/// property A is set from its foreign key AId, reading A's rows untracked with the rest of the path
/// ("B.C") as EF includes.
/// </summary>
public static class EfNoTrackingGraphLoader
{
    /// <summary>
    /// The generic loader is fetched once, because the entity type is only known at run time from
    /// the navigation property.
    /// </summary>
    private static readonly MethodInfo LoadSetMethod =
        typeof(EfNoTrackingGraphLoader).GetMethod(nameof(LoadSetAsync), BindingFlags.NonPublic | BindingFlags.Static)!;

    public static async Task LoadAsync(DbContext dbContext, IEnumerable items, string[] includes)
    {
        // Null items are dropped; with no items or no paths there is nothing to query.
        var list = items.Cast<object>().Where(x => x != null).ToList();
        if (list.Count == 0 || includes.Length == 0) return;

        // Properties are looked up on the first item's runtime type, so every item must be of that
        // type for the reflected getters and setters to work.
        var itemType = list[0].GetType();
        // For example "Product.ProductType" and "Product.Supplier" form one "Product" group, whose
        // rest paths are "ProductType" and "Supplier".
        var groups = includes
            .Where(i => !string.IsNullOrWhiteSpace(i))
            .Select(i => i.Split('.', 2))
            .GroupBy(p => p[0]);

        foreach (var group in groups)
        {
            var navigation = itemType.GetProperty(group.Key, BindingFlags.Public | BindingFlags.Instance);
            var foreignKey = itemType.GetProperty(group.Key + "Id", BindingFlags.Public | BindingFlags.Instance);
            // A group is skipped if the item has no writable property of that name, no matching
            // "Id" property, or a navigation that is not a BaseDbEntity.
            if (navigation == null || !navigation.CanWrite || foreignKey == null) continue;
            if (!typeof(BaseDbEntity).IsAssignableFrom(navigation.PropertyType)) continue;

            // OfType keeps only boxed Guids, so items with a null key add no id.
            var ids = list
                .Select(x => foreignKey.GetValue(x))
                .OfType<Guid>()
                .Distinct()
                .ToList();
            if (ids.Count == 0) continue;

            var restIncludes = group.Where(p => p.Length > 1).Select(p => p[1]).Distinct().ToArray();
            var task = (Task<Dictionary<Guid, object>>)LoadSetMethod
                .MakeGenericMethod(navigation.PropertyType)
                .Invoke(null, [dbContext, ids, restIncludes])!;
            var byId = await task;

            foreach (var item in list)
            {
                // An item whose key finds no live row keeps its current navigation value.
                if (foreignKey.GetValue(item) is Guid id && byId.TryGetValue(id, out var target))
                {
                    navigation.SetValue(item, target);
                }
            }
        }
    }

    private static async Task<Dictionary<Guid, object>> LoadSetAsync<TEntity>(DbContext dbContext, List<Guid> ids, string[] includes)
        where TEntity : BaseDbEntity
    {
        // The ids are made nullable so Contains compares with the nullable entity Id.
        var keys = ids.Select(id => (Guid?)id).ToList();
        IQueryable<TEntity> query = dbContext.Set<TEntity>().AsNoTracking();
        foreach (var include in includes)
        {
            query = query.Include(include);
        }

        var rows = await query.Where(e => keys.Contains(e.Id)).ToListAsync();
        // Rows come back untracked, so pruning their lists of deleted children changes nothing
        // stored.
        EntityGraphUtil.RemoveDeletedChildren(rows, includes);
        return rows.ToDictionary(e => e.Id!.Value, e => (object)e);
    }
}
