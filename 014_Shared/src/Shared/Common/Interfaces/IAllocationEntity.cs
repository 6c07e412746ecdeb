/*
 * Shape of an allocation row: a quantity of a product or packaging, tied to a document, moved
 * between origin and destination locations and handling units, optionally by lot.
 */
using System;
using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

public interface IAllocationEntity
{
    // ---------------------------
    // Common properties
    // ---------------------------
    Guid? DocumentId { get; set; }
    Document Document { get; set; }

    Guid? ProductId { get; set; }
    Product Product { get; set; }

    Guid? ProductPackagingId { get; set; }
    ProductPackaging ProductPackaging { get; set; }

    decimal Quantity { get; set; }

    /// <summary>
    /// UOMId has no navigation property beside it, and neither do the two handling unit ids or
    /// ProductionBatchId.
    /// </summary>
    Guid? UOMId { get; set; }

    Guid? OriginLocationId { get; set; }
    Location OriginLocation { get; set; }

    Guid? DestinationLocationId { get; set; }
    Location DestinationLocation { get; set; }

    Guid? LotId { get; set; }
    Lot Lot { get; set; }

    Guid? OriginHandlingUnitId { get; set; }

    Guid? DestinationHandlingUnitId { get; set; }

    /// <summary>
    /// OutputLot is a second reference to Lot next to Lot itself, so an implementer maps two
    /// relations to the same type.
    /// </summary>
    Guid? OutputLotId { get; set; }
    Lot OutputLot { get; set; }

    Guid? ProductionBatchId { get; set; }
}
