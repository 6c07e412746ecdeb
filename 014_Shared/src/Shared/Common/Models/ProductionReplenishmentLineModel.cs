/*
 * Wraps an optional stock level as one replenishment line, substituting fixed text, zero quantity
 * and no unit when there is no stock level.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;


namespace Shared.Common.Models
{
    public class ProductionReplenishmentLineModel
    {
        public required ProductionReplenishmentModel Parent { get; set; }
        public  StockLevel? StockLevel { get; set; }

        public string Name => StockLevel?.Name ?? "Sem stock Disponível";
        public decimal Quantity => StockLevel?.Quantity ?? 0;
        public UOM? Uom => StockLevel?.UOM;
    }
}
