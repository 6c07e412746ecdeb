/*
 * Bundles a handling unit's product, packaging, unit of measure, lot and two quantities for
 * printing; each member must be set at construction.
 */
namespace Shared.Common.Dtos.Print;

public class HandlingUnitProductPrintDto
{
    public required ProductPrintDto Product { get; set; }

    public required ProductPackagingPrintDto ProductPackaging { get; set; }

    public required UomPrintDto Uom { get; set; }

    public required LotPrintDto Lot { get; set; }

    public required decimal Quantity { get; set; }

    public required decimal ContainedQuantity { get; set; }
}
