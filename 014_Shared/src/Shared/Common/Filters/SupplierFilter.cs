/*
 * Supplier filter criteria: nullable active, egg supply, producer site and pending request flags,
 * plus a list of product type ids.
 */
namespace Shared.Common.Filters;

public class SupplierFilter : BaseEntityFilter
{
    public bool? IsActive { get; set; }
    public bool? SuppliesEggs { get; set; }
    public List<Guid>? ProductTypeIds { get; set; }
    public bool? HasEggProducerSites { get; set; }
    public bool? HasPendingRequests { get; set; }
}
