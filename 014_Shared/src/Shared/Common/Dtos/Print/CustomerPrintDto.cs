/*
 * Customer identification printed on document headers: code, name and VAT number.
 */
namespace Shared.Common.Dtos.Print;

public class CustomerPrintDto
{
    public required string Code { get; set; }
    public required string Name { get; set; }
    public required string VatNumber { get; set; }
}
