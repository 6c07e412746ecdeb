/*
 * Groups stock levels under one product, location and unit, with optional packaging, lot and
 * handling unit; the group's quantity and availability sit beside its member rows.
 */
namespace Backoffice.UI.Partials;

using Shared.Common.Entities;
using System.Collections.ObjectModel;
using Shared.Common.ValueObjects;

public class GroupedStockLevel
{
    public GroupedStockLevel()
    {
    }
    /// <summary>
    /// Starts empty, so rows can be added at once.
    /// </summary>
    public ObservableCollection<StockLevel> Children { get; set; } = new();
    public required Product Product { get; set; }
    public required Location Location { get; set; }
    public required UOM UOM { get; set; }
    public required decimal Quantity { get; set; }
    public required decimal Available { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public Lot? Lot { get; set; }
    public HandlingUnit? HandlingUnit { get; set; }
}
