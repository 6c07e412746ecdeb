/*
 * Groups collection items by an entity taken from each item, so items share a group when their
 * entities give equal keys, even if the entity instances differ. GroupNameFromItem uses the entity
 * as the group name, and NamesMatch compares those names by key.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace Shared.Wpf.GroupDescriptions;

public class ObjectByKeyGroupDescription<TItem, TEntity, TKey> : GroupDescription
    where TEntity : class
{
    private readonly Func<TItem, TEntity> _entitySelector;
    private readonly Func<TEntity, TKey> _keySelector;
    private readonly IEqualityComparer<TKey> _keyComparer;

    public ObjectByKeyGroupDescription(
        Func<TItem, TEntity> entitySelector,
        Func<TEntity, TKey> keySelector,
        IEqualityComparer<TKey>? keyComparer = null)
    {
        _entitySelector = entitySelector ?? throw new ArgumentNullException(nameof(entitySelector));
        _keySelector = keySelector ?? throw new ArgumentNullException(nameof(keySelector));
        _keyComparer = keyComparer ?? EqualityComparer<TKey>.Default;
    }

    public override object GroupNameFromItem(
        object item,
        int level,
        System.Globalization.CultureInfo culture)
    {
        // The cast throws InvalidCastException for items that are not TItem; a null entity passes
        // through as the name.
        return _entitySelector((TItem)item)!;
    }

    public override bool NamesMatch(object groupName, object itemName)
    {
        if (groupName is not TEntity groupEntity ||
            itemName is not TEntity itemEntity)
        {
            // Reached when either name is null or not a TEntity, so two null names match, and a
            // null never matches an entity.
            return Equals(groupName, itemName);
        }

        var groupKey = _keySelector(groupEntity);
        var itemKey = _keySelector(itemEntity);

        return _keyComparer.Equals(groupKey, itemKey);
    }
}
