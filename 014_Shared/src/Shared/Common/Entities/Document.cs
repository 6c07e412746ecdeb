/*
 * Holds the header data of a single document: its type, series and number, status, dates, origin
 * and destination locations, customer or supplier, transport details, and production references
 * and quantities. The class has no methods and only auto-properties, so no rules tie the fields
 * together. Most Guid? keys are paired with a navigation property of the matching entity further
 * down. Child lines, allocations and production batches hang off the document as lists. The nested
 * Includes class supplies constant property names for building include paths.
 */
using Shared.Common.Enums;
using System.Diagnostics.CodeAnalysis;

namespace Shared.Common.Entities;
/// <summary>
/// Keyed by Guid through BaseDbEntity. Each Id sits beside plain text fields
/// such as names and codes; these are separate properties, so setting an Id never updates its text.
/// </summary>
public class Document : BaseDbEntity
{
    public Guid? DocumentTypeId { get; set; }
    public string? DocumentTypeCode { get; set; }
    public string? DocumentTypeDescription { get; set; }
    public Guid? CreatedByEmployeeId { get; set; }
    public string? CreatedByEmployeeName { get; set; }
    public Guid? UpdatedByEmployeeId { get; set; }
    public string? UpdatedByEmployeeName { get; set; }
    public Guid? SeriesId { get; set; }
    public string? SeriesCode { get; set; }
    /// <summary>
    /// Non-nullable, so it reads 0 until assigned, unlike the nullable Guid keys around it.
    /// </summary>
    public int Number { get; set; }
    public Guid? DocumentStatusId { get; set; }
    public string? Barcode { get; set; }
    /// <summary>
    /// The only non-nullable date here; if never set it holds DateTime.MinValue rather than null.
    /// </summary>
    public DateTime Date { get; set; }
    public DateTime? PlannedProductionDate { get; set; }
    /// <summary>
    /// Points at another Document through RelatedDocument, so a document can reference one other
    /// document of its own type.
    /// </summary>
    public Guid? RelatedDocumentId { get; set; }
    // * Entrepot d'emission du document*
    public Guid? OriginLocationId { get; set; }
    public string? OriginLocationName { get; set; }
    public string? OriginLocationAddress { get; set; }
    public string? OriginLocationCity { get; set; }
    public string? OriginLocationPostalCode { get; set; }
    public string? OriginLocationCountryName { get; set; }
    public Guid? CustomerId { get; set; }
    public string? CustomerName { get; set; }
    /// <summary>
    /// Unlike CustomerId, this key has no copied text field; address details come only through
    /// DeliveryCustomerAddress.
    /// </summary>
    public Guid? DeliveryCustomerAddressId { get; set; }
    public Guid? SupplierId { get; set; }
    public string? SupplierName { get; set; }
    public string? SupplierDocumentReference { get; set; }
    public string? CustomerDocumentReference { get; set; }

    // *Entrepot de destination du document*
    public Guid? DestinationLocationId { get; set; }
    public string? DestinationLocationName { get; set; }
    public string? DestinationLocationAddress { get; set; }
    public string? DestinationLocationCity { get; set; }
    public string? DestinationLocationPostalCode { get; set; }
    public string? DestinationLocationCountryName { get; set; }

    /// <summary>
    /// These four keys have no name or code copies beside them, so their details come only from the
    /// navigation properties.
    /// </summary>
    public Guid? ProductId { get; set; }
    public Guid? BOMId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public Guid? EggGraderId { get; set; }

    public Guid? CarrierId { get; set; }
    public string? CarrierName { get; set; }
    public string? CarrierGln { get; set; }
    /// <summary>
    /// Separate from VehicleLicensePlate; setting one leaves the other unchanged.
    /// </summary>
    public string? LicensePlate { get; set; }
    public Guid? DriverId { get; set; }
    public string? DriverName { get; set; }
    public Guid? VehicleId { get; set; }
    public string? VehicleModel { get; set; }
    public string? VehicleLicensePlate { get; set; }

    /// <summary>
    /// A single batch key, kept apart from the DocumentProductionBatches list; neither one updates
    /// the other.
    /// </summary>
    public Guid? ProductionBatchId { get; set; }
    public DateTime? LayDate { get; set; }
    public DateTime? ProductionDate { get; set; }
    public DateTime? DispatchDate { get; set; }
    public DateTime? EstimatedArrivalDate { get; set; }
    public DateTime? ShipmentDate { get; set; }
    public DateTime? PromisedDeliveryDate { get; set; }
    /// <summary>
    /// Decimals default to 0, and no check ties planned, produced and total quantities together.
    /// </summary>
    public decimal QuantityPlanned { get; set; }
    public decimal QuantityProduced { get; set; }
    public decimal TotalQuantity { get; set; }

    #region Navigation

    /// <summary>
    /// Navigation properties are nullable and start as null until something assigns them.
    /// </summary>
    public DocumentType? DocumentType { get; set; }
    public DocumentStatus? DocumentStatus { get; set; }
    public Series? Series { get; set; }
    public Document? RelatedDocument { get; set; }
    public Location? OriginLocation { get; set; }
    public Location? DestinationLocation { get; set; }
    public Customer? Customer { get; set; }
    public CustomerAddress? DeliveryCustomerAddress { get; set; }
    public Supplier? Supplier { get; set; }
    public Product? Product { get; set; }
    public BOM? BOM { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public EggGrader? EggGrader { get; set; }
    public Carrier? Carrier { get; set; }
    public Driver? Driver { get; set; }
    public Vehicle? Vehicle { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }

    /// <summary>
    /// The lists have no initializer and start as null, so callers must check for null before
    /// iterating or adding.
    /// </summary>
    public List<DocumentLine>? DocumentLines { get; set; }
    public List<DocumentLineAllocation>? DocumentLineAllocations { get; set; }
    public List<PackagingMaterialAllocation>? PackagingMaterialAllocations { get; set; }
    public List<DocumentProductionBatch>? DocumentProductionBatches { get; set; }

    #endregion

    /// <summary>
    /// Navigation names for include lists, e.g. $"{Includes.DocumentLines}.{nameof(DocumentLine.Product)}".
    /// </summary>
    public static class Includes
    {
        /// <summary>
        /// nameof yields a compile-time constant, so renaming a property updates these strings.
        /// Only six navigation properties are listed; include the others with nameof directly.
        /// </summary>
        public const string DocumentType = nameof(Document.DocumentType);
        public const string DocumentStatus = nameof(Document.DocumentStatus);
        public const string OriginLocation = nameof(Document.OriginLocation);
        public const string DestinationLocation = nameof(Document.DestinationLocation);
        public const string Supplier = nameof(Document.Supplier);
        public const string DocumentLines = nameof(Document.DocumentLines);
    }
}
