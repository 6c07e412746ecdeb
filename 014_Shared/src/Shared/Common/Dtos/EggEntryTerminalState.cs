/*
 * Holds the stock levels selected for egg entry; the list starts empty rather than null.
 */
using Shared.Common.ValueObjects;

namespace Shared.Common.Dtos;

public class EggEntryTerminalState
{
    public List<StockLevel> SelectedStockLevels { get; set; } = [];
}
