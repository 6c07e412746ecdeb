/*
 * Records one material line of a pack specification level: a material type, a main product with
 * quantity, per-layer quantity and unit, and a separate separator product with its own per-layer
 * quantity and unit.
 */
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities
{
    public class PackSpecMaterial : BaseDbEntity
    {
        public Guid? PackSpecLevelId { get; set; }
        public PackSpecMaterialType PackSpecMaterialType { get; set; }
        public Guid? ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal QuantityPerLayer { get; set; }
        public Guid? UOMId { get; set; }
        /// <summary>
        /// These separator fields form a second product, per-layer quantity and unit set, kept
        /// apart from the main ProductId, QuantityPerLayer and UOMId.
        /// </summary>
        public Guid? SeparatorProductId { get; set; }
        public decimal SeparatorQuantityPerLayer { get; set; }
        public Guid? SeparatorUOMId { get; set; }

        // Navigation property
        public Product? Product { get; set; }
        public UOM? UOM { get; set; }
        public Product? SeparatorProduct { get; set; }
        public UOM? SeparatorUOM { get; set; }


    }
}
