/*
 * Carries a product packaging's name, quantity, GTIN and alternate reference for print output; all
 * are required when created.
 */
namespace Shared.Common.Dtos.Print;

public class ProductPackagingPrintDto
{
    public required string Name { get; set; }

    public required decimal Quantity { get; set; }

    public required string Gtin { get; set; }

    public required string AltReference { get; set; }
}
