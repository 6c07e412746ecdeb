using System.ComponentModel.DataAnnotations.Schema;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities;

/// <summary>
/// A shipment recorded while the terminal was offline, sent to the server once it reconnects
/// (ScopeId is the id the server gave it).
/// </summary>
public class OfflineShipment : BaseDbEntity
{
    public int Number { get; set; }
    public string Barcode { get; set; } = string.Empty;
    public DateTime Date { get; set; }
    public DateTime? ShipmentDate { get; set; }
    public OfflineShipmentStatusCode OfflineShipmentStatusCode { get; set; }
    public Guid? OriginLocationId { get; set; }
    public Guid? CustomerId { get; set; }
    public Guid? DeliveryCustomerAddressId { get; set; }
    public Guid? CarrierId { get; set; }
    public string CustomerDocumentReference { get; set; } = string.Empty;
    public Guid? ScopeId { get; set; }

    public Location? OriginLocation { get; set; }
    public Customer? Customer { get; set; }
    public CustomerAddress? DeliveryCustomerAddress { get; set; }
    public Carrier? Carrier { get; set; }
    public List<OfflineShipmentLine> OfflineShipmentLines { get; set; } = [];

    [NotMapped]
    public OfflineShipmentStatus OfflineShipmentStatus => OfflineShipmentStatus.FromCode(OfflineShipmentStatusCode);
}
