namespace Shared.Common.Entities;

/// <summary>
/// Links a supplier to a product type it supplies; one row per (SupplierId, ProductTypeId).
/// </summary>
public class SupplierProductType : BaseDbEntity
{
    public Guid? SupplierId { get; set; }
    public Guid? ProductTypeId { get; set; }

    public Supplier? Supplier { get; set; }
    public ProductType? ProductType { get; set; }
}
