namespace Shared.Common;

public partial class OptionWithCount<T> : Option<T>
{
    /// <summary>
    /// Count is observable, so bound views refresh when it changes.
    /// </summary>
    [ObservableProperty]
    public partial decimal Count { get; set; }

    public OptionWithCount(T item, string display, decimal count) : base(item, display)
    {
        Count = count;
    }
}
