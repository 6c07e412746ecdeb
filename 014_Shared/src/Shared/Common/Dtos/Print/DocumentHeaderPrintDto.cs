/*
 * Header data for printing a document: type, series, number and status codes, dates, barcode and
 * references, plus the origin and destination locations and the parties involved, each as its own
 * print DTO. DocumentPrintDto extends it with lines and handling units. HandlingUnitPrintDto uses
 * the header alone to point at a unit's origin document.
 */
namespace Shared.Common.Dtos.Print;

public class DocumentHeaderPrintDto
{
    public required string DocumentTypeCode { get; set; }
    public required string SeriesCode { get; set; }
    public required int Number { get; set; }
    public required string DocumentStatusCode { get; set; }
    public required DateTime Date { get; set; }
    /// <summary>
    /// The only nullable value in the header: it must be supplied at construction but may be null.
    /// </summary>
    public required DateTime? DispatchDate { get; set; }
    public required string Barcode { get; set; }
    public required string SupplierDocumentReference { get; set; }
    public required string CustomerDocumentReference { get; set; }

    public required LocationPrintDto OriginLocation { get; set; }
    public required LocationPrintDto DestinationLocation { get; set; }

    public required CustomerPrintDto Customer { get; set; }
    public required SupplierPrintDto Supplier { get; set; }
    public required AddressPrintDto DeliveryAddress { get; set; }
    public required DriverPrintDto Driver { get; set; }
    public required VehiclePrintDto Vehicle { get; set; }
    public required CarrierPrintDto Carrier { get; set; }
}
