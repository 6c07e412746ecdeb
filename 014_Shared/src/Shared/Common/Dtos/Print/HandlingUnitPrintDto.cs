/*
 * Printable handling unit whose three GS1 barcode strings are built from its identifier and its
 * first product entry. A unit with several products shows only the first one in its barcodes.
 */
namespace Shared.Common.Dtos.Print;

public class HandlingUnitPrintDto
{
    public required string SeriesCode { get; set; }
    public required string HandlingUnitIdentifier { get; set; }

    public required List<HandlingUnitProductPrintDto> HandlingUnitProducts { get; set; }

    public required DocumentHeaderPrintDto OriginDocument { get; set; }

    /// <summary>
    /// Null when the list is empty or missing. The barcodes then print only their AI prefixes, e.g.
    /// "(10)" alone.
    /// </summary>
    public HandlingUnitProductPrintDto? HandlingUnitProduct => HandlingUnitProducts?.FirstOrDefault();

    public string Gs1Barcode1 => $"(02){HandlingUnitProduct?.ProductPackaging?.Gtin}(37){HandlingUnitProduct?.Quantity:0}(15){HandlingUnitProduct?.Lot.BestBeforeDate:yyMMdd}";
    public string Gs1Barcode2 => "(10)" + HandlingUnitProduct?.Lot.TradeLotCode;
    public string Gs1Barcode3 => "(00)" + HandlingUnitIdentifier;
}
