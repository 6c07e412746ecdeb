/*
 * Lists one product within a pack specification, carrying a Quantity and a TotalQuantity that each
 * have their own unit key and navigation property.
 */
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities
{
    public class PackSpecProduct : BaseDbEntity
    {
        public string? Name { get; set; }
        public Guid? PackSpecId { get; set; }
        public Guid? ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal TotalQuantity { get; set; }
        public Guid? QuantityUOMId { get; set; }
        /// <summary>
        /// Quantity and TotalQuantity may use different units; nothing here derives one value from
        /// the other.
        /// </summary>
        public Guid? TotalQuantityUOMId { get; set; }

        // Navigation property
        public PackSpec? PackSpec { get; set; }
        public Product? Product { get; set; }
        public UOM? QuantityUOM { get; set; }
        public UOM? TotalQuantityUOM { get; set; }



    }
}
