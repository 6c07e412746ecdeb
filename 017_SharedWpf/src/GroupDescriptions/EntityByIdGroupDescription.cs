using System;
using System.Reflection;

namespace Shared.Wpf.GroupDescriptions;

/// <summary>
/// Groups items by the entity they point to (e.g. a location's parent), counting two entity objects
/// as one group when their Id is equal (an entity type without Id is compared as an object).
/// The ObjectByKeyGroupDescription keyed by the entity's Id property.
/// </summary>
public class EntityByIdGroupDescription<TItem, TEntity> : ObjectByKeyGroupDescription<TItem, TEntity, object?>
    where TEntity : class
{
    private static readonly PropertyInfo? IdProperty = typeof(TEntity).GetProperty("Id");

    public EntityByIdGroupDescription(Func<TItem, TEntity> entitySelector)
        : base(entitySelector, entity => IdProperty is null ? entity : IdProperty.GetValue(entity))
    {
    }
}
