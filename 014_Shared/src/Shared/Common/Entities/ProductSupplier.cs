/*
 * Ties a product to a supplier, with the supplier's own reference and GTIN for that product.
 */
namespace Shared.Common.Entities;

public class ProductSupplier : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Guid? SupplierId { get; set; }
    public string SupplierReference { get; set; } = string.Empty;
    public string GTIN { get; set; } = string.Empty;

    public Product? Product { get; set; }
    public Supplier? Supplier { get; set; }
}
