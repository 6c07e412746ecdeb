/*
 * Links a pack specification to an operation type code, with navigation properties for both.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities
{
    public class PackSpecOperationType : BaseDbEntity
    {
        public Guid? PackSpecId { get; set; }
        public OperationTypeCode OperationTypeCode { get; set; }

        // Navigation property
        public PackSpec? PackSpec { get; set; }
        /// <summary>
        /// Declared non-nullable but starts as null!, and only this class can set it, so it reads
        /// null until assigned.
        /// </summary>
        public OperationType OperationType { get; private set; } = null!;
    }
}
