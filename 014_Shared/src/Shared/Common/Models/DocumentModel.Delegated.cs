/*
 * Exposes the document entity's fields as observable properties. Plain values have public setters
 * and write straight to the entity. Each navigation setter also fills the private id and, for
 * several links, copies display fields into the document entity: codes, names, address parts and
 * the vehicle's plate. Those copies are taken at assignment, so they record the linked object as
 * it was then. Every real change marks the model changed, and string getters turn a null entity
 * value into an empty string.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

// The properties that DocumentModel's [GenerateDelegatedEntityProperty] fields stand for, written
// out in the pattern of the hand-written Customer/DeliveryCustomerAddress properties: each reads
// and writes the wrapped entity through SetProperty, then runs the attribute's OnSet statements.
public partial class DocumentModel
{
    public Guid? DocumentTypeId
    {
        get => _entity.DocumentTypeId;
        private set => SetProperty(_entity.DocumentTypeId, value, _entity, (u, n) => u.DocumentTypeId = n);
    }

    /// <summary>
    /// The getter turns null into an empty string, but the setter compares against the raw entity
    /// value, so writing "" over a stored null counts as a change.
    /// </summary>
    public string DocumentTypeCode
    {
        get => _entity.DocumentTypeCode ?? string.Empty;
        private set => SetProperty(_entity.DocumentTypeCode, value, _entity, (u, n) => u.DocumentTypeCode = n);
    }

    public string DocumentTypeDescription
    {
        get => _entity.DocumentTypeDescription ?? string.Empty;
        private set => SetProperty(_entity.DocumentTypeDescription, value, _entity, (u, n) => u.DocumentTypeDescription = n);
    }

    public Guid? SeriesId
    {
        get => _entity.SeriesId;
        private set => SetProperty(_entity.SeriesId, value, _entity, (u, n) => u.SeriesId = n);
    }

    public string SeriesCode
    {
        get => _entity.SeriesCode ?? string.Empty;
        private set => SetProperty(_entity.SeriesCode, value, _entity, (u, n) => u.SeriesCode = n);
    }

    /// <summary>
    /// Public and unchecked: any int, zero or negative included, is written as given.
    /// </summary>
    public int Number
    {
        get => _entity.Number;
        set => SetProperty(_entity.Number, value, _entity, (u, n) => u.Number = n);
    }

    public Guid? DocumentStatusId
    {
        get => _entity.DocumentStatusId;
        private set => SetProperty(_entity.DocumentStatusId, value, _entity, (u, n) => u.DocumentStatusId = n);
    }

    /// <summary>
    /// Read from the entity only; ProductionDate's setter raises PropertyChanged for it without
    /// writing it.
    /// </summary>
    public DateTime Date
    {
        get => _entity.Date;
        set => SetProperty(_entity.Date, value, _entity, (u, n) => u.Date = n);
    }

    public DateTime? PlannedProductionDate
    {
        // Nullable and public, unlike Date, which always holds a DateTime value.
        get => _entity.PlannedProductionDate;
        set => SetProperty(_entity.PlannedProductionDate, value, _entity, (u, n) => u.PlannedProductionDate = n);
    }

    public Guid? RelatedDocumentId
    {
        get => _entity.RelatedDocumentId;
        private set => SetProperty(_entity.RelatedDocumentId, value, _entity, (u, n) => u.RelatedDocumentId = n);
    }

    public Guid? OriginLocationId
    {
        get => _entity.OriginLocationId;
        private set => SetProperty(_entity.OriginLocationId, value, _entity, (u, n) => u.OriginLocationId = n);
    }

    /// <summary>
    /// A copy of OriginLocation.Name taken when OriginLocation is set; renaming that location later
    /// doesn't change it.
    /// </summary>
    public string OriginLocationName
    {
        get => _entity.OriginLocationName ?? string.Empty;
        private set => SetProperty(_entity.OriginLocationName, value, _entity, (u, n) => u.OriginLocationName = n);
    }

    public string OriginLocationAddress
    {
        get => _entity.OriginLocationAddress ?? string.Empty;
        private set => SetProperty(_entity.OriginLocationAddress, value, _entity, (u, n) => u.OriginLocationAddress = n);
    }

    public string OriginLocationCity
    {
        get => _entity.OriginLocationCity ?? string.Empty;
        private set => SetProperty(_entity.OriginLocationCity, value, _entity, (u, n) => u.OriginLocationCity = n);
    }

    public string OriginLocationPostalCode
    {
        get => _entity.OriginLocationPostalCode ?? string.Empty;
        private set => SetProperty(_entity.OriginLocationPostalCode, value, _entity, (u, n) => u.OriginLocationPostalCode = n);
    }

    public string OriginLocationCountryName
    {
        get => _entity.OriginLocationCountryName ?? string.Empty;
        private set => SetProperty(_entity.OriginLocationCountryName, value, _entity, (u, n) => u.OriginLocationCountryName = n);
    }

    /// <summary>
    /// Private, like CustomerName below: neither can be set from outside DocumentModel.
    /// </summary>
    public Guid? CustomerId
    {
        get => _entity.CustomerId;
        private set => SetProperty(_entity.CustomerId, value, _entity, (u, n) => u.CustomerId = n);
    }

    public string CustomerName
    {
        get => _entity.CustomerName ?? string.Empty;
        private set => SetProperty(_entity.CustomerName, value, _entity, (u, n) => u.CustomerName = n);
    }

    public Guid? DeliveryCustomerAddressId
    {
        get => _entity.DeliveryCustomerAddressId;
        private set => SetProperty(_entity.DeliveryCustomerAddressId, value, _entity, (u, n) => u.DeliveryCustomerAddressId = n);
    }

    public Guid? SupplierId
    {
        get => _entity.SupplierId;
        private set => SetProperty(_entity.SupplierId, value, _entity, (u, n) => u.SupplierId = n);
    }

    /// <summary>
    /// Copied from Supplier.Name at assignment; a later rename of that supplier is not reflected
    /// here.
    /// </summary>
    public string SupplierName
    {
        get => _entity.SupplierName ?? string.Empty;
        private set => SetProperty(_entity.SupplierName, value, _entity, (u, n) => u.SupplierName = n);
    }

    /// <summary>
    /// Free text typed on the document; no navigation setter writes it.
    /// </summary>
    public string SupplierDocumentReference
    {
        get => _entity.SupplierDocumentReference ?? string.Empty;
        set => SetProperty(_entity.SupplierDocumentReference, value, _entity, (u, n) => u.SupplierDocumentReference = n);
    }

    public string CustomerDocumentReference
    {
        get => _entity.CustomerDocumentReference ?? string.Empty;
        set => SetProperty(_entity.CustomerDocumentReference, value, _entity, (u, n) => u.CustomerDocumentReference = n);
    }

    public Guid? DestinationLocationId
    {
        get => _entity.DestinationLocationId;
        private set => SetProperty(_entity.DestinationLocationId, value, _entity, (u, n) => u.DestinationLocationId = n);
    }

    public string DestinationLocationName
    {
        get => _entity.DestinationLocationName ?? string.Empty;
        private set => SetProperty(_entity.DestinationLocationName, value, _entity, (u, n) => u.DestinationLocationName = n);
    }

    public string DestinationLocationAddress
    {
        get => _entity.DestinationLocationAddress ?? string.Empty;
        private set => SetProperty(_entity.DestinationLocationAddress, value, _entity, (u, n) => u.DestinationLocationAddress = n);
    }

    public string DestinationLocationCity
    {
        get => _entity.DestinationLocationCity ?? string.Empty;
        private set => SetProperty(_entity.DestinationLocationCity, value, _entity, (u, n) => u.DestinationLocationCity = n);
    }

    public string DestinationLocationPostalCode
    {
        get => _entity.DestinationLocationPostalCode ?? string.Empty;
        private set => SetProperty(_entity.DestinationLocationPostalCode, value, _entity, (u, n) => u.DestinationLocationPostalCode = n);
    }

    public string DestinationLocationCountryName
    {
        get => _entity.DestinationLocationCountryName ?? string.Empty;
        private set => SetProperty(_entity.DestinationLocationCountryName, value, _entity, (u, n) => u.DestinationLocationCountryName = n);
    }

    /// <summary>
    /// Private, like the other id properties here: each follows its navigation property, so id and
    /// object can't be set apart from outside.
    /// </summary>
    public Guid? ProductId
    {
        get => _entity.ProductId;
        private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n);
    }

    public Guid? BOMId
    {
        get => _entity.BOMId;
        private set => SetProperty(_entity.BOMId, value, _entity, (u, n) => u.BOMId = n);
    }

    public Guid? ProductPackagingId
    {
        get => _entity.ProductPackagingId;
        private set => SetProperty(_entity.ProductPackagingId, value, _entity, (u, n) => u.ProductPackagingId = n);
    }

    public Guid? EggGraderId
    {
        get => _entity.EggGraderId;
        private set => SetProperty(_entity.EggGraderId, value, _entity, (u, n) => u.EggGraderId = n);
    }

    public Guid? CarrierId
    {
        get => _entity.CarrierId;
        private set => SetProperty(_entity.CarrierId, value, _entity, (u, n) => u.CarrierId = n);
    }

    /// <summary>
    /// The document's own plate, separate from VehicleLicensePlate; assigning a Vehicle doesn't
    /// touch it.
    /// </summary>
    public string LicensePlate
    {
        get => _entity.LicensePlate ?? string.Empty;
        set => SetProperty(_entity.LicensePlate, value, _entity, (u, n) => u.LicensePlate = n);
    }

    public Guid? DriverId
    {
        get => _entity.DriverId;
        private set => SetProperty(_entity.DriverId, value, _entity, (u, n) => u.DriverId = n);
    }

    public string DriverName
    {
        get => _entity.DriverName ?? string.Empty;
        private set => SetProperty(_entity.DriverName, value, _entity, (u, n) => u.DriverName = n);
    }

    public Guid? VehicleId
    {
        get => _entity.VehicleId;
        private set => SetProperty(_entity.VehicleId, value, _entity, (u, n) => u.VehicleId = n);
    }

    public string VehicleModel
    {
        get => _entity.VehicleModel ?? string.Empty;
        private set => SetProperty(_entity.VehicleModel, value, _entity, (u, n) => u.VehicleModel = n);
    }

    /// <summary>
    /// Filled from Vehicle.LicensePlate when Vehicle is assigned; empty when the vehicle or its
    /// plate is null.
    /// </summary>
    public string VehicleLicensePlate
    {
        get => _entity.VehicleLicensePlate ?? string.Empty;
        private set => SetProperty(_entity.VehicleLicensePlate, value, _entity, (u, n) => u.VehicleLicensePlate = n);
    }

    public Guid? ProductionBatchId
    {
        get => _entity.ProductionBatchId;
        private set => SetProperty(_entity.ProductionBatchId, value, _entity, (u, n) => u.ProductionBatchId = n);
    }

    /// <summary>
    /// Public and independent of ProductionBatch; assigning a batch doesn't fill it.
    /// </summary>
    public DateTime? LayDate
    {
        get => _entity.LayDate;
        set => SetProperty(_entity.LayDate, value, _entity, (u, n) => u.LayDate = n);
    }

    public DateTime? ProductionDate
    {
        get => _entity.ProductionDate;
        set
        {
            // The entity value is written first, so handlers see the new ProductionDate when
            // Date's notification follows.
            SetProperty(_entity.ProductionDate, value, _entity, (u, n) => u.ProductionDate = n);
            // Raised after every assignment, even when ProductionDate kept its value, so anything
            // bound to Date re-reads it. Date's entity value is not written here.
            OnPropertyChanged(nameof(Date));
        }
    }

    /// <summary>
    /// The dispatch, arrival, shipment and promised delivery dates are independent public values;
    /// nothing here orders or compares them.
    /// </summary>
    public DateTime? DispatchDate
    {
        get => _entity.DispatchDate;
        set => SetProperty(_entity.DispatchDate, value, _entity, (u, n) => u.DispatchDate = n);
    }

    public DateTime? EstimatedArrivalDate
    {
        get => _entity.EstimatedArrivalDate;
        set => SetProperty(_entity.EstimatedArrivalDate, value, _entity, (u, n) => u.EstimatedArrivalDate = n);
    }

    public DateTime? ShipmentDate
    {
        get => _entity.ShipmentDate;
        set => SetProperty(_entity.ShipmentDate, value, _entity, (u, n) => u.ShipmentDate = n);
    }

    public DateTime? PromisedDeliveryDate
    {
        get => _entity.PromisedDeliveryDate;
        set => SetProperty(_entity.PromisedDeliveryDate, value, _entity, (u, n) => u.PromisedDeliveryDate = n);
    }

    /// <summary>
    /// No check here relates QuantityPlanned to QuantityProduced; each decimal is written as given.
    /// </summary>
    public decimal QuantityPlanned
    {
        get => _entity.QuantityPlanned;
        set => SetProperty(_entity.QuantityPlanned, value, _entity, (u, n) => u.QuantityPlanned = n);
    }

    public decimal QuantityProduced
    {
        get => _entity.QuantityProduced;
        set => SetProperty(_entity.QuantityProduced, value, _entity, (u, n) => u.QuantityProduced = n);
    }

    /// <summary>
    /// After writing the navigation, fills DocumentTypeId, DocumentTypeCode and
    /// DocumentTypeDescription from the chosen type.
    /// </summary>
    public DocumentType? DocumentType
    {
        get => _entity.DocumentType;
        set
        {
            SetProperty(_entity.DocumentType, value, _entity, (u, n) => u.DocumentType = n);
            DocumentTypeId = value?.Id;
            // Example: DocumentType is already null and the entity's DocumentTypeCode is null.
            // Assigning null again leaves the navigation and id alone, but writing "" over the
            // null code still sets IsChanged to true.
            DocumentTypeCode = value?.Code ?? "";
            DocumentTypeDescription = value?.Description ?? "";
        }
    }

    /// <summary>
    /// Copies the series Id and Code; a null series leaves SeriesId null and SeriesCode empty.
    /// </summary>
    public Series? Series
    {
        get => _entity.Series;
        set
        {
            SetProperty(_entity.Series, value, _entity, (u, n) => u.Series = n);
            SeriesId = value?.Id;
            // SeriesCode is written after SeriesId, so a handler on SeriesId still reads the
            // previous code.
            SeriesCode = value?.Code ?? "";
        }
    }

    /// <summary>
    /// Only DocumentStatusId follows the status; no code or description is copied.
    /// </summary>
    public DocumentStatus? DocumentStatus
    {
        get => _entity.DocumentStatus;
        set
        {
            SetProperty(_entity.DocumentStatus, value, _entity, (u, n) => u.DocumentStatus = n);
            DocumentStatusId = value?.Id;
        }
    }

    /// <summary>
    /// Links another Document; only RelatedDocumentId follows it.
    /// </summary>
    public Document? RelatedDocument
    {
        get => _entity.RelatedDocument;
        set
        {
            SetProperty(_entity.RelatedDocument, value, _entity, (u, n) => u.RelatedDocument = n);
            RelatedDocumentId = value?.Id;
        }
    }

    /// <summary>
    /// Copies the id and name; SupplierDocumentReference stays as it was.
    /// </summary>
    public Supplier? Supplier
    {
        get => _entity.Supplier;
        set
        {
            SetProperty(_entity.Supplier, value, _entity, (u, n) => u.Supplier = n);
            SupplierId = value?.Id;
            SupplierName = value?.Name ?? string.Empty;
        }
    }

    /// <summary>
    /// Writes the navigation, then six copied fields in turn, each through its own SetProperty, so
    /// PropertyChanged fires once for each field that actually changes.
    /// </summary>
    public Location? OriginLocation
    {
        get => _entity.OriginLocation;
        set
        {
            SetProperty(_entity.OriginLocation, value, _entity, (u, n) => u.OriginLocation = n);
            OriginLocationId = value?.Id;
            OriginLocationName = value?.Name ?? string.Empty;
            OriginLocationAddress = value?.Address ?? string.Empty;
            OriginLocationCity = value?.City ?? string.Empty;
            OriginLocationPostalCode = value?.PostalCode ?? string.Empty;
            // A null location, or a location without a Country, leaves the country name empty.
            OriginLocationCountryName = value?.Country?.Name ?? string.Empty;
        }
    }

    /// <summary>
    /// Same steps as OriginLocation, for the destination fields; nothing here stops both links from
    /// pointing to the same location.
    /// </summary>
    public Location? DestinationLocation
    {
        get => _entity.DestinationLocation;
        set
        {
            SetProperty(_entity.DestinationLocation, value, _entity, (u, n) => u.DestinationLocation = n);
            DestinationLocationId = value?.Id;
            DestinationLocationName = value?.Name ?? string.Empty;
            DestinationLocationAddress = value?.Address ?? string.Empty;
            DestinationLocationCity = value?.City ?? string.Empty;
            DestinationLocationPostalCode = value?.PostalCode ?? string.Empty;
            DestinationLocationCountryName = value?.Country?.Name ?? string.Empty;
        }
    }

    /// <summary>
    /// Only ProductId follows Product. BOM and ProductPackaging are set on their own, and nothing
    /// here checks that they belong to this product.
    /// </summary>
    public Product? Product
    {
        get => _entity.Product;
        set
        {
            SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
            ProductId = value?.Id;
        }
    }

    /// <summary>
    /// Sets BOMId from the BOM's Id; a BOM with a null Id leaves BOMId null.
    /// </summary>
    public BOM? BOM
    {
        get => _entity.BOM;
        set
        {
            SetProperty(_entity.BOM, value, _entity, (u, n) => u.BOM = n);
            BOMId = value?.Id;
        }
    }

    /// <summary>
    /// Only ProductPackagingId follows the packaging.
    /// </summary>
    public ProductPackaging? ProductPackaging
    {
        get => _entity.ProductPackaging;
        set
        {
            SetProperty(_entity.ProductPackaging, value, _entity, (u, n) => u.ProductPackaging = n);
            ProductPackagingId = value?.Id;
        }
    }

    /// <summary>
    /// Only EggGraderId follows the egg grader.
    /// </summary>
    public EggGrader? EggGrader
    {
        get => _entity.EggGrader;
        set
        {
            SetProperty(_entity.EggGrader, value, _entity, (u, n) => u.EggGrader = n);
            EggGraderId = value?.Id;
        }
    }

    /// <summary>
    /// Only CarrierId follows the carrier; Driver and Vehicle are assigned separately.
    /// </summary>
    public Carrier? Carrier
    {
        get => _entity.Carrier;
        set
        {
            SetProperty(_entity.Carrier, value, _entity, (u, n) => u.Carrier = n);
            CarrierId = value?.Id;
        }
    }

    /// <summary>
    /// Copies the driver's id and name; a null driver gives an empty name.
    /// </summary>
    public Driver? Driver
    {
        get => _entity.Driver;
        set
        {
            SetProperty(_entity.Driver, value, _entity, (u, n) => u.Driver = n);
            DriverId = value?.Id;
            DriverName = value?.Name ?? string.Empty;
        }
    }

    /// <summary>
    /// Copies the vehicle's id, model and plate, each empty when null; LicensePlate is left alone.
    /// </summary>
    public Vehicle? Vehicle
    {
        get => _entity.Vehicle;
        set
        {
            SetProperty(_entity.Vehicle, value, _entity, (u, n) => u.Vehicle = n);
            VehicleId = value?.Id;
            VehicleModel = value?.Model ?? string.Empty;
            VehicleLicensePlate = value?.LicensePlate ?? string.Empty;
        }
    }

    /// <summary>
    /// Only ProductionBatchId follows the batch; LayDate and ProductionDate are not filled from it.
    /// </summary>
    public ProductionBatch? ProductionBatch
    {
        get => _entity.ProductionBatch;
        set
        {
            SetProperty(_entity.ProductionBatch, value, _entity, (u, n) => u.ProductionBatch = n);
            ProductionBatchId = value?.Id;
        }
    }
}
