using Shared.Common.Entities;

namespace Shared.Common.Util;

/// <summary>
/// Include paths for loading offline shipments.
/// </summary>
public static class OfflineShipmentUtil
{
    /// <summary>
    /// What DocumentPrintingService reads to print an offline shipment and its pallet labels.
    /// </summary>
    public static string[] PrintIncludes =>
    [
        $"{nameof(OfflineShipment.OriginLocation)}.{nameof(Location.Country)}",
        $"{nameof(OfflineShipment.OriginLocation)}.{nameof(Location.Parent)}.{nameof(Location.Country)}",
        nameof(OfflineShipment.Customer),
        nameof(OfflineShipment.Carrier),
        $"{nameof(OfflineShipment.DeliveryCustomerAddress)}.{nameof(CustomerAddress.Country)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.UOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(Product.EggGrade)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(Product.EggProductionSystem)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.ProductPackaging)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.MainUOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
    ];
}
