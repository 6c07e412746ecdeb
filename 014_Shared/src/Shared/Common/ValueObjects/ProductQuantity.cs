namespace Shared.Common.ValueObjects;

/// <summary>
/// A quantity of a product, optionally of one of its packagings.
/// </summary>
public class ProductQuantity
{
    public Guid ProductId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public decimal Quantity { get; set; }
}
