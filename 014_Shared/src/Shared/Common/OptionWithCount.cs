/*
 * Adds an observable decimal Count to Option, so bindings refresh when the count changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common;

public partial class OptionWithCount<T> : Option<T>
{
    [ObservableProperty]
    public partial decimal Count { get; set; }

    public OptionWithCount(T item, string display, decimal count = 0) : base(item, display)
    {
        Count = count;
    }
}
