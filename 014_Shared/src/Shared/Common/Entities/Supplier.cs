/*
 * Stored supplier: identity, VAT number and address fields, and an optional country. It also holds
 * its egg producer sites and the product types it supplies, the latter through SupplierProductType
 * link rows.
 */
namespace Shared.Common.Entities;

public class Supplier : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string VatNumber { get; set; } = string.Empty;
    public string Address { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string PostalCode { get; set; } = string.Empty;
    public Guid? CountryId { get; set; }
    public bool IsActive { get; set; }

    public Country? Country { get; set; }
    public List<EggProducerSite>? EggProducerSites { get; set; }
    public List<SupplierProductType>? SupplierProductTypes { get; set; }
}
