/*
 * Associates a pack specification with a location; both keys and navigation properties are
 * nullable.
 */
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities
{
    public class PackSpecWarehouse : BaseEntity
    {
        public Guid? PackSpecId { get; set; }
        
        public Guid? LocationId { get; set; }

        public PackSpec? PackSpec { get; set; }
        public Location? Location { get; set; }
    }
}
