using Shared.Common.Entities;

namespace Shared.Common.Util;

/// <summary>
/// Include paths for loading documents.
/// </summary>
public static partial class DocumentUtil
{
    /// <summary>
    /// What DocumentPrintingService and HandlingUnitPrintingService read to fill the print DTOs: header
    /// parties and addresses, lines with their products and units, allocations with handling unit, packaging,
    /// lot and the product's units for the operational unit conversion.
    /// </summary>
    public static string[] PrintIncludes =>
    [
        nameof(Document.DocumentType),
        nameof(Document.DocumentStatus),
        $"{nameof(Document.OriginLocation)}.{nameof(Location.Parent)}.{nameof(Location.Country)}",
        $"{nameof(Document.DestinationLocation)}.{nameof(Location.Parent)}.{nameof(Location.Country)}",
        nameof(Document.Customer),
        nameof(Document.Supplier),
        $"{nameof(Document.DeliveryCustomerAddress)}.{nameof(CustomerAddress.Country)}",
        $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.UOM)}",
        $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.Product)}.{nameof(Product.EggGrade)}",
        $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.Product)}.{nameof(Product.EggProductionSystem)}",
        $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.DestinationHandlingUnit)}",
        $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.ProductPackaging)}",
        $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.MainUOM)}",
        $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.Product)}.{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
        $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.Lot)}.{nameof(Lot.TradeLot)}",
        $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.Lot)}.{nameof(Lot.EggProductionSystem)}",
    ];

    /// <summary>
    /// What goes into a document's QR codes (DocumentQRService): the lines and their allocations. Kept
    /// small, since every extra navigation adds QR symbols to the printout.
    /// </summary>
    public static string[] QRCodeIncludes =>
    [
        nameof(Document.DocumentLines),
        $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}",
    ];
}
