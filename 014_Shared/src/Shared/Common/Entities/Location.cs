/*
 * Models a storage location in a warehouse as a tree: a location points to its parent through
 * ParentId and Parent and lists its Children. Flags on each location record what it may hold,
 * whether it can be picked from and whether inventory can be allocated to it. Two fixed ids mark
 * virtual locations seeded with the schema.
 */
using System;

namespace Shared.Common.Entities
{
    public class Location : BaseDbEntity
    {
        /// <summary>
        /// Fixed ids of the virtual locations seeded with the schema.
        /// </summary>
        public static readonly Guid InTransitId = new("6D376595-BD6A-4C14-AF27-3EA74D65568D");
        public static readonly Guid BreakageLossId = new("1E34603C-6887-47F6-8855-2D9D374EA3AA");

        /// <summary>
        /// Code and Name have no initializer, so they start null.
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
        public string? Description { get; set; }
        public Guid? TypeId { get; set; }
        /// <summary>
        /// TypeId is nullable but Type is not, so a location with no type still leaves this
        /// navigation null.
        /// </summary>
        public LocationType Type { get; set; }
        public bool AllowMixedItems { get; set; }
        public int DisplayOrder { get; set; }
        public bool CanAllocateInventory { get; set; }
        public int Level { get; set; }
        /// <summary>
        /// The parent's name is stored as text, apart from ParentId and Parent, and nothing here
        /// keeps it in step with them.
        /// </summary>
        public string? ParentLocationName { get; set; }
        public Guid WarehouseId { get; set; }
        public string? AllowedItemTypes { get; set; }
        public bool IsPickable { get; set; }
        public string? Dimensions { get; set; }
        public bool RequiresPicking { get; set; }

        public Guid? ParentId { get; set; }
        public bool IsActive { get; set; }
        public bool IsVirtual { get; set; }
        public bool CanReceiveEggs { get; set; }
        public bool CanStoreFinishedProducts { get; set; }
        public bool CanSupplyProductionComponents { get; set; }
        public Guid? EggGraderId { get; set; }
        public int? EggGraderTrackNum { get; set; }
        public Guid? EggProducerSiteId { get; set; }
        /// <summary>
        /// Address fields start empty rather than null.
        /// </summary>
        public string Address { get; set; } = string.Empty;
        public string City { get; set; } = string.Empty;
        public string PostalCode { get; set; } = string.Empty;
        public Guid? CountryId { get; set; }
        public string PackingCentreCode { get; set; } = string.Empty;
        public string PackingCentreAltCode { get; set; } = string.Empty;

        public Location? Parent { get; set; }
        public List<Location>? Children { get; set; }
        public EggProducerSite? EggProducerSite { get; set; }
        public Country? Country { get; set; }
    }
}
