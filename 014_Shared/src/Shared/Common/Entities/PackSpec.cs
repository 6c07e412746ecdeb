/*
 * Defines pack specifications: a PackSpec owns PackSpecLine rows, each naming a SKU, a quantity
 * and a quality, and links to locations through PackSpecWarehouse rows. Both collections start as
 * empty lists, so items can be added without a null check.
 */
using Shared.Common.Enum;
using System;
using System.Collections.Generic;

namespace Shared.Common.Entities
{
    public class PackSpec : BaseDbEntity
    {
        /// <summary>
        /// Assigning null! to a nullable string has no effect; the value still starts null.
        /// </summary>
        public string? PackSpecCode { get; set; } = null!;
        public string? PackSpecName { get; set; } = null!;
        public string? Description { get; set; }

        public Guid? WarehouseId { get; set; }
        public string? WarehouseCode { get; set; }
        public string? WarehouseName { get; set; }

        public ICollection<PackSpecLine> Lines { get; set; } = new List<PackSpecLine>();
        public ICollection<PackSpecWarehouse> PackSpecWarehouses { get; set; } = new List<PackSpecWarehouse>();
    }

    public class PackSpecLine : BaseDbEntity
    {
        public Guid? PackSpecId { get; set; }
        public PackSpec? PackSpec { get; set; }
        public string? PackSpecLineCode { get; set; } = null!;
        public string? PackSpecLineName { get; set; } = null!;
        public string? Description { get; set; }

        public string? Sku { get; set; }
        public int? Quantity { get; set; }

        public Guid? WarehouseId { get; set; }
        public string? WarehouseCode { get; set; }
        public string? WarehouseName { get; set; }

        /// <summary>
        /// Quality defaults to NEW, so it is null only when set that way explicitly.
        /// </summary>
        public Quality? Quality { get; set; } = Quality.NEW;
    }
}
