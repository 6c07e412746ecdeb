/*
 * Wraps any item with an observable IsSelected flag, so list bindings can track selection without
 * changing the item itself.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common;

public partial class SelectableItem<T> : ObservableObject
{
    public T Item { get; }

    [ObservableProperty]
    public partial bool IsSelected { get; set; }

    public SelectableItem(T item, bool isSelected = false)
    {
        Item = item;
        IsSelected = isSelected;
    }
}
