/*
 * Holds a supplier's code, name and VAT number; each must be set when the object is created.
 */
namespace Shared.Common.Dtos.Print;

public class SupplierPrintDto
{
    public required string Code { get; set; }
    public required string Name { get; set; }
    public required string VatNumber { get; set; }
}
