/*
 * Gathers criteria for inventory queries: a date range, a document, products and packagings,
 * building, locations, handling units, batches, lots, producer code, product types, defects, and
 * exclusion lists for locations and ids.
 */
namespace Shared.Common.Filters;

/// <summary>
/// Unlike the other filters here it neither derives from BaseEntityFilter nor implements
/// IEntityFilter, so code typed against that interface cannot accept it.
/// </summary>
public class InventoryFilter
{
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public Guid? DocumentId { get; set; }
    public List<Guid>? ProductIds { get; set; }
    public List<Guid>? ProductPackagingIds { get; set; }
    public Guid? BuildingId { get; set; }
    public List<Guid>? LocationIds { get; set; }
    public List<Guid>? HandlingUnitIds { get; set; }
    public List<Guid>? ProductionBatchIds { get; set; }
    public Guid? ProductPackageId { get; set; }
    /// <summary>
    /// The string criteria in this class default to empty rather than null.
    /// </summary>
    public string LotCode { get; set; } = string.Empty;
    public string LotCodeSearch { get; set; } = string.Empty;
    public Guid? LotId { get; set; }
    public Guid? OutputLotId { get; set; }
    public string EggProducerCode { get; set; } = string.Empty;
    public List<Guid>? ExcludedLocationIds { get; set; }
    public List<Guid>? ExcludedIds { get; set; }
    public List<Guid>? ProductTypeIds { get; set; }
    public List<Guid>? EggDefectIds { get; set; }
    public bool? HasDefect { get; set; }
    public bool? HasOperationalUom { get; set; }
    public bool? HasHandlingUnit { get; set; }
    /// <summary>
    /// These two flags are plain bools defaulting to false, so unlike the nullable criteria they
    /// always carry a value.
    /// </summary>
    public bool IncludeVirtual { get; set; } = false;
    public bool IncludeTransit { get; set; } = false;
    public DateTime? MinLayingDate { get; set; }
}
