/*
 * Joins a PackSpec to a Location; both ids are nullable, so either link may be missing.
 */
using System;

namespace Shared.Common.Entities
{
    public class PackSpecWarehouse : BaseDbEntity
    {
        public Guid? PackSpecId { get; set; }
        public Guid? LocationId { get; set; }

        public PackSpec? PackSpec { get; set; }
        public Location? Location { get; set; }
    }
}
