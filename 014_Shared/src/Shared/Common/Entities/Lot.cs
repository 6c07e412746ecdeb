/*
 * A lot of one product, with its code and series, and the production batch, supplier, trade lot
 * and packing centre it comes from, plus the traceability values it carries. Five requirement
 * values decide which of those traceability values apply, and two sets of computed flags read
 * them. The flags are marked NotMapped, so they are worked out on each read and never stored in
 * the database.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Shared.Common.Enums;

namespace Shared.Common.Entities;

/// <summary>
/// A lot. The *Requirement values are copied from the lot type / product and say which of the
/// traceability properties the lot carries (None: not used, Optional, Required).
/// </summary>
public class Lot : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public Guid? LotTypeId { get; set; }
    public Guid? SeriesId { get; set; }
    public Guid? ParentId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? SupplierId { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public Guid? TradeLotId { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    public string? EggProducerCode { get; set; }
    public DateTime? LayDate { get; set; }
    public DateTime? ProductionDate { get; set; }
    public DateTime? BestBeforeDate { get; set; }
    public string SupplierLotCode { get; set; } = string.Empty;
    public long? SequenceNumber { get; set; }

    /// <summary>
    /// Each requirement pairs with one property above by name: EggProductionSystemId,
    /// EggProducerCode, LayDate, ProductionDate and BestBeforeDate.
    /// </summary>
    public PropertyRequirement EggProductionSystemRequirement { get; set; }
    public PropertyRequirement EggProducerCodeRequirement { get; set; }
    public PropertyRequirement LayDateRequirement { get; set; }
    public PropertyRequirement ProductionDateRequirement { get; set; }
    public PropertyRequirement BestBeforeDateRequirement { get; set; }

    public EggProductionSystem? EggProductionSystem { get; set; }
    public LotType? LotType { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
    public Product? Product { get; set; }
    public Supplier? Supplier { get; set; }
    public Series? Series { get; set; }
    public TradeLot? TradeLot { get; set; }
    public Location? PackingCenterLocation { get; set; }

    /// <summary>
    /// Each Has* flag is true for every requirement value but None, so Optional and Required both
    /// count; for example, LayDateRequirement set to Optional gives HasLayDate true.
    /// </summary>
    [NotMapped]
    public bool HasEggProductionSystem => EggProductionSystemRequirement != PropertyRequirement.None;
    [NotMapped]
    public bool HasEggProducerCode => EggProducerCodeRequirement != PropertyRequirement.None;
    [NotMapped]
    public bool HasLayDate => LayDateRequirement != PropertyRequirement.None;
    [NotMapped]
    public bool HasProductionDate => ProductionDateRequirement != PropertyRequirement.None;
    [NotMapped]
    public bool HasBestBeforeDate => BestBeforeDateRequirement != PropertyRequirement.None;

    /// <summary>
    /// Each Is*Required flag is true only for Required, so it implies the matching Has* flag;
    /// LayDateRequirement set to Optional gives HasLayDate true but IsLayDateRequired false.
    /// </summary>
    [NotMapped]
    public bool IsEggProductionSystemRequired => EggProductionSystemRequirement == PropertyRequirement.Required;
    [NotMapped]
    public bool IsEggProducerCodeRequired => EggProducerCodeRequirement == PropertyRequirement.Required;
    [NotMapped]
    public bool IsLayDateRequired => LayDateRequirement == PropertyRequirement.Required;
    [NotMapped]
    public bool IsProductionDateRequired => ProductionDateRequirement == PropertyRequirement.Required;
    [NotMapped]
    public bool IsBestBeforeDateRequired => BestBeforeDateRequirement == PropertyRequirement.Required;
}
