/*
 * Location filter criteria: id, parent and type lists, capability and state flags, and exclusion
 * lists for ids and types.
 */
namespace Shared.Common.Filters;

public class LocationFilter : BaseEntityFilter
{
    public List<Guid>? Ids { get; set; }
    public Guid? ParentId { get; set; }
    public List<Guid>? TypeIds { get; set; }
    public bool? ProducesEggs { get; set; }
    public bool? HasStock { get; set; }
    public bool? CanReceiveEggs { get; set; }
    public bool? CanStoreFinishedProducts { get; set; }
    public bool? CanSupplyProductionComponents { get; set; }
    public bool? IsRoot { get; set; }
    public bool? IsActive { get; set; }
    /// <summary>
    /// IsVirtual starts as false rather than null, so a new filter carries a value for it unless
    /// the caller sets it to null.
    /// </summary>
    public bool? IsVirtual { get; set; } = false;
    public bool? InEggHouse { get; set; }
    public List<Guid>? ExcludedIds { get; set; }
    public List<Guid>? ExcludedTypeIds { get; set; }
}
