/*
 * Holds a product's printable fields: reference, name, barcode, grade and production system, all
 * of them required strings.
 */
namespace Shared.Common.Dtos.Print;

public class ProductPrintDto
{
    public required string Reference { get; set; }
    public required string Name { get; set; }
    public required string Barcode { get; set; }
    public required string EggGradeCode { get; set; }
    public required string EggProductionSystemName { get; set; }
}
