/*
 * Describes a pack specification: an optional name, optional links to a code and a product, a
 * units-per-layer count, and a status string, each link pairing a nullable Guid key with a
 * navigation property.
 */
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities
{
    public class PackSpec : BaseEntity
    {
        public string? Name { get; set; }
        public Guid? PackSpecCodeId { get; set; }
        public Guid? ProductId { get; set; }
        public decimal UnitsPerLayer { get; set; }
            
        /// <summary>
        /// New instances start as "draft" until another status is assigned.
        /// </summary>
        public string Status { get; set; } = "draft";

        public PackSpecCode? PackSpecCode { get; set; }
        public Product? Product { get; set; }


    }
}
