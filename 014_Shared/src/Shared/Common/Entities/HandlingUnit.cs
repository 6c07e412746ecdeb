using System.ComponentModel.DataAnnotations.Schema;
using Shared.Common.Enums;

namespace Shared.Common.Entities;

/// <summary>
/// A pallet/box/... identified by an LPN or SSCC, holding one line per product.
/// </summary>
public class HandlingUnit : BaseDbEntity
{
    public string HandlingUnitIdentifier { get; set; } = string.Empty;
    public string SeriesCode { get; set; } = string.Empty;
    public HandlingUnitIdentifierScheme HandlingUnitIdentifierScheme { get; set; }
    public Guid? HandlingUnitTypeId { get; set; }
    public Guid? SeriesId { get; set; }
    public Guid? PackSpecId { get; set; }

    /// <summary>
    /// Running number of a pallet created in the open document (PAL0001, ...); not stored.
    /// </summary>
    [NotMapped]
    public int Counter { get; set; }

    public HandlingUnitType? HandlingUnitType { get; set; }
    public Series? Series { get; set; }
    public PackSpec? PackSpec { get; set; }
    public List<HandlingUnitProduct>? HandlingUnitProducts { get; set; }
}
