using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common;

/// <summary>
/// An item offered in a selection list, with the text shown for it.
/// </summary>
public partial class Option<T> : ObservableObject
{
    public T Item { get; }

    public string Display { get; }

    public Option(T item, string display)
    {
        Item = item;
        Display = display;
    }

    public override string ToString() => Display;
}
