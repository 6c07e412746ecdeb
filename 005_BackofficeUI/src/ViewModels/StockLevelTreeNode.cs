using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels;

/// <summary>What a row of the stock tree stands for.</summary>
public enum StockNodeKind
{
    Product,
    Location,
    Lot,
    Hu
}

/// <summary>
/// A row of the stock screen's tree: a product, or one of its groups (location, lot, handling unit) with
/// the totals of the stock levels under it.
/// </summary>
public partial class StockLevelTreeNode : ObservableObject
{
    public StockNodeKind Kind { get; set; }
    public string ProductName { get; set; } = string.Empty;
    public string LocationName { get; set; } = string.Empty;
    public string LotCode { get; set; } = string.Empty;
    public string HuCode { get; set; } = string.Empty;
    public string UomName { get; set; } = string.Empty;
    public int ItemCount { get; set; }
    public decimal Quantity { get; set; }
    public decimal Available { get; set; }

    [ObservableProperty]
    private bool _isExpanded;

    public ObservableCollection<StockLevelTreeNode> Children { get; } = new();

    /// <summary>The text the tree shows for the row, by its kind.</summary>
    public string Label => Kind switch
    {
        StockNodeKind.Product => ProductName,
        StockNodeKind.Location => LocationName,
        StockNodeKind.Lot => LotCode,
        StockNodeKind.Hu => HuCode,
        _ => string.Empty
    };
}
