namespace Shared.Client.Wpf.Extensions;

/// <summary>
/// The selected row of a tree grid: the item it shows.
/// </summary>
public class TreeGridElement
{
    public TreeGridElement(object? dataItem)
    {
        DataItem = dataItem;
    }

    public object? DataItem { get; }
}
