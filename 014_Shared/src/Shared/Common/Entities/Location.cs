using Shared.Common.Enum;
using System;

namespace Shared.Common.Entities
{
    public class Location : BaseDbEntity
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string? Description { get; set; }
        public LocationType Type { get; set; }
        public bool AllowMixedItems { get; set; }
        public int DisplayOrder { get; set; }
        public bool CanAllocateInventory { get; set; }
        public int Level { get; set; }
        public string? ParentLocationName { get; set; }
        public Guid WarehouseId { get; set; }
        public string? AllowedItemTypes { get; set; }
        public bool IsPickable { get; set; }
        public string? Dimensions { get; set; }
        public bool RequiresPicking { get; set; }
    }
}
