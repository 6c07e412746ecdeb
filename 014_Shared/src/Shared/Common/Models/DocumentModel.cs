/*
 * Wraps a `Document` entity in a bindable model and keeps the entity and the model in step. Scalar
 * and reference fields marked with the delegated-property attribute map onto the entity. Reference
 * fields carry `OnSet` text that writes the related object's id and display fields into the flat
 * fields beside it. The constructor wraps the customer and delivery address in child models and
 * builds one shared DynamicData stream over `DocumentLines`. From that stream it derives
 * `HasOriginDocument` and four read-only views grouped by line type. It then copies the entity's
 * lines into `DocumentLines` and clears `IsChanged`, so a freshly built model starts out
 * unchanged.
 */
using System.Collections.ObjectModel;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using DynamicData;
using DynamicData.Binding;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;

public partial class DocumentModel : BaseEntityModel<Document, DocumentModel>, IFactory<Document, DocumentModel>
{
    /// <summary>
    /// Wraps a new, empty `Document`, so a blank model gets the same stream wiring and `IsChanged`
    /// reset as one built from loaded data.
    /// </summary>
    public DocumentModel() : this(new Document())
    {
    }

    /// <summary>
    /// The one mutable line list; `ComponentLines`, `ConsumableLines`, `ByproductLines`,
    /// `FinishedProductLines` and `HasOriginDocument` are all derived from it, so add or remove
    /// lines here and not in those views.
    /// </summary>
    public ObservableCollection<DocumentLineModel> DocumentLines { get; } = [];
    /// <summary>
    /// Relays `PropertyChanged` from every line, with the line as sender; it is wired through the
    /// handler given to `SyncCollection` in the constructor.
    /// </summary>
    public event System.ComponentModel.PropertyChangedEventHandler? DocumentLinePropertyChanged;

    public DocumentModel(Document document) : base(document)
    {
        if (document.Customer != null)
        {
            // Goes through the `Customer` setter, so the entity's `Customer`, `CustomerId` and
            // `CustomerName` are also written; the `IsChanged = false` at the end of the
            // constructor undoes the changed flag this raises.
            Customer = new(document.Customer);
        }

        if (document.DeliveryCustomerAddress != null)
        {
            // Writes the backing field directly, so unlike `Customer` none of the setter's side
            // effects run here.
            _deliveryCustomerAddress = new(document.DeliveryCustomerAddress);
        }
        
        // `AutoRefresh` re-runs filters and sorting when a line's `DocumentLineType` or
        // `OriginDocumentId` changes, so a line whose type changes moves to the matching view.
        // `Publish().RefCount()` lets the five pipelines below share one subscription to the
        // collection.
        var sharedLines = DocumentLines.ToObservableChangeSet()
                                       .AutoRefresh(l => l.DocumentLineType)
                                       .AutoRefresh(l => l.OriginDocumentId)
                                       .Publish().RefCount();

        // `Count` gives the number of lines with an origin document, and the `Select` turns it
        // into a flag. `DistinctUntilChanged` keeps repeated values out: counts 1 then 2 both map
        // to true but set the property only once.
        _disposables.Add(
            sharedLines.Filter(l => l.OriginDocumentId != null)
                       .Count()
                       .Select(count => count > 0)
                       .DistinctUntilChanged()
                       .Subscribe(value => HasOriginDocument = value));

        // Collects both component kinds and sorts `EggInputComponent` lines (key 0) ahead of
        // `Component` lines (key 1). The 25 passed to `Bind` is DynamicData's reset threshold: a
        // change set larger than that is applied as one reset rather than item by item.
        _disposables.Add(sharedLines
            .Filter(l => l.DocumentLineType == DocumentLineType.Component
                      || l.DocumentLineType == DocumentLineType.EggInputComponent)
            .Sort(SortExpressionComparer<DocumentLineModel>
                .Ascending(l => l.DocumentLineType == DocumentLineType.EggInputComponent ? 0 : 1))
            .Bind(out var componentLines, 25)
            .Subscribe());
        // The view is filled by the subscription kept in `_disposables`; it stays current only
        // while that subscription is alive.
        ComponentLines = componentLines;

        // Same pattern as the component view, but for `Consumable` lines and with no sorting, so
        // lines keep their source order.
        _disposables.Add(sharedLines
            .Filter(l => l.DocumentLineType == DocumentLineType.Consumable)
            .Bind(out var consumableLines, 25)
            .Subscribe());
        ConsumableLines = consumableLines;

        // Holds only `ByProduct` lines.
        _disposables.Add(sharedLines
            .Filter(l => l.DocumentLineType == DocumentLineType.ByProduct)
            .Bind(out var byproductLines, 25)
            .Subscribe());
        ByproductLines = byproductLines;

        // Holds only `FinishedProduct` lines.
        _disposables.Add(sharedLines
            .Filter(l => l.DocumentLineType == DocumentLineType.FinishedProduct)
            .Bind(out var finishedProductLines, 25)
            .Subscribe());
        FinishedProductLines = finishedProductLines;
        

        // Replaces a null line list on the entity with an empty one, so `SyncCollection` always
        // gets a list to read from and to write into.
        document.DocumentLines ??= [];
        // Fills `DocumentLines` from the entity's lines; the lambda forwards each line's property
        // changes to `DocumentLinePropertyChanged`.
        SyncCollection(document.DocumentLines, DocumentLines, 
                    (sender, args) => DocumentLinePropertyChanged?.Invoke(sender, args));
        // Clears the changed state left by the constructor's own assignments, so only later edits
        // mark the model as changed.
        IsChanged = false;
    }

    /// <summary>
    /// Factory method required by `IFactory`; it is equivalent to calling the wrapping constructor.
    /// </summary>
    public static DocumentModel New(Document e) => new(e);

    /// <summary>
    /// Read straight from the entity, with no setter on the model.
    /// </summary>
    public Guid? Id => _entity.Id;

    /// <summary>
    /// The private setter means this id is written only by the `OnSet` of the `DocumentType`
    /// reference below, which keeps it matched to that reference.
    /// </summary>
    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _documentTypeId;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _documentTypeCode = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _documentTypeDescription = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _seriesId;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _seriesCode = string.Empty;

    /// <summary>
    /// Unlike most id and name fields here, `Number` has a public setter and can be edited
    /// directly.
    /// </summary>
    [GenerateDelegatedEntityProperty]
    private int _number;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _documentStatusId;

    [GenerateDelegatedEntityProperty]
    private DateTime _date;

    [GenerateDelegatedEntityProperty]
    private DateTime? _plannedProductionDate;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _relatedDocumentId;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _originLocationId;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _originLocationName = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _originLocationAddress = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _originLocationCity = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _originLocationPostalCode = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _originLocationCountryName = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _customerId;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _customerName = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _deliveryCustomerAddressId;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _supplierId;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _supplierName = string.Empty;

    [GenerateDelegatedEntityProperty]
    private string _supplierDocumentReference = string.Empty;

    [GenerateDelegatedEntityProperty]
    private string _customerDocumentReference = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _destinationLocationId;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _destinationLocationName = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _destinationLocationAddress = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _destinationLocationCity = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _destinationLocationPostalCode = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _destinationLocationCountryName = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _productId;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _bOMId;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _productPackagingId;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _eggGraderId;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _carrierId;

    [GenerateDelegatedEntityProperty]
    private string _licensePlate = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _driverId;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _driverName = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _vehicleId;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _vehicleModel = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private string _vehicleLicensePlate = string.Empty;

    [GenerateDelegatedEntityProperty(SetterAccessLevel = AccessLevel.Private)]
    private Guid? _productionBatchId;

    [GenerateDelegatedEntityProperty]
    private DateTime? _layDate;

    /// <summary>
    /// Uses the extra attribute arguments `ShowDownStreamUsage` and `ReferencedByProperty` set to
    /// `"Date"`; the other date fields have no such arguments.
    /// </summary>
    [GenerateDelegatedEntityProperty(ShowDownStreamUsage:true, ReferencedByProperty:"Date")]
    private DateTime? _productionDate;

    [GenerateDelegatedEntityProperty]
    private DateTime? _dispatchDate;

    [GenerateDelegatedEntityProperty]
    private DateTime? _estimatedArrivalDate;

    [GenerateDelegatedEntityProperty]
    private DateTime? _shipmentDate;

    [GenerateDelegatedEntityProperty]
    private DateTime? _promisedDeliveryDate;

    [GenerateDelegatedEntityProperty]
    private decimal _quantityPlanned;

    [GenerateDelegatedEntityProperty]
    private decimal _quantityProduced;

    /// <summary>
    /// Read-only pass-through of the entity's barcode.
    /// </summary>
    public string Barcode => _entity.Barcode;

    /// <summary>
    /// Assigning null clears the id to null and the code and description to empty strings, so the
    /// flat fields never keep the values of a reference that was removed.
    /// </summary>
    [GenerateDelegatedEntityProperty(
        OnSet: "DocumentTypeId = value?.Id; DocumentTypeCode = value?.Code ?? \"\"; DocumentTypeDescription = value?.Description ?? \"\";"
    )]
    private DocumentType? _documentType;

    [GenerateDelegatedEntityProperty(
        OnSet: "SeriesId = value?.Id; SeriesCode = value?.Code ?? \"\";"
    )]
    private Series? _series;

    [GenerateDelegatedEntityProperty(
        OnSet: "DocumentStatusId = value?.Id;"
    )]
    private DocumentStatus? _documentStatus;

    /// <summary>
    /// Only the related document's id is copied to a flat field; no name or code is mirrored.
    /// </summary>
    [GenerateDelegatedEntityProperty(
        OnSet: "RelatedDocumentId = value?.Id;"
    )]
    private Document? _relatedDocument;

    [GenerateDelegatedEntityProperty(
        OnSet: "SupplierId = value?.Id; SupplierName = value?.Name ?? string.Empty;"
    )]
    private Supplier? _supplier;

    /// <summary>
    /// Holds the wrapping `CustomerModel`, while the entity holds the unwrapped customer; the
    /// setter below keeps the two aligned.
    /// </summary>
    private CustomerModel? _customer;
    public CustomerModel? Customer
    {
        get => _customer;
        set
        {
            // The field is assigned before `SetProperty`, so handlers reacting to the `Customer`
            // change already read the new model.
            _customer = value;
            // `SetProperty` compares the entity's current customer with the new unwrapped one and
            // writes it through the lambda. After that, `CustomerId` and `CustomerName` are
            // refreshed, and a null customer gives a null id and an empty name.
            SetProperty(_entity.Customer, value?.GetEntity(),
                        _entity, (doc, d) => doc.Customer = d,
                        nameof(Customer));
            CustomerId = value?.Id;
            CustomerName = value?.Name ?? string.Empty;
        }
    }
    
    private CustomerAddressModel? _deliveryCustomerAddress;
    public CustomerAddressModel? DeliveryCustomerAddress
    {
        get => _deliveryCustomerAddress;
        set
        {
            // Follows the same order as the `Customer` setter, but only the id is mirrored, since
            // there is no delivery address name field.
            _deliveryCustomerAddress = value;
            SetProperty(_entity.DeliveryCustomerAddress, value?.GetEntity(),
                        _entity, (doc, p) => doc.DeliveryCustomerAddress = p, 
                        nameof(DeliveryCustomerAddress));
            DeliveryCustomerAddressId = value?.Id;
        }
    }

    /// <summary>
    /// Copies six flat fields from the location; a location with a null `Country` still sets the
    /// other fields and leaves the country name empty.
    /// </summary>
    [GenerateDelegatedEntityProperty(
        OnSet: "OriginLocationId = value?.Id; OriginLocationName = value?.Name ?? string.Empty; OriginLocationAddress = value?.Address ?? string.Empty; OriginLocationCity = value?.City ?? string.Empty; OriginLocationPostalCode = value?.PostalCode ?? string.Empty; OriginLocationCountryName = value?.Country?.Name ?? string.Empty;"
    )]
    private Location? _originLocation;

    [GenerateDelegatedEntityProperty(
        OnSet: "DestinationLocationId = value?.Id; DestinationLocationName = value?.Name ?? string.Empty; DestinationLocationAddress = value?.Address ?? string.Empty; DestinationLocationCity = value?.City ?? string.Empty; DestinationLocationPostalCode = value?.PostalCode ?? string.Empty; DestinationLocationCountryName = value?.Country?.Name ?? string.Empty;"
    )]
    private Location? _destinationLocation;

    [GenerateDelegatedEntityProperty(
        OnSet: "ProductId = value?.Id;"
    )]
    private Product? _product;

    [GenerateDelegatedEntityProperty(
        OnSet: "BOMId = value?.Id;"
    )]
    private BOM? _bOM;

    [GenerateDelegatedEntityProperty(
        OnSet: "ProductPackagingId = value?.Id;"
    )]
    private ProductPackaging? _productPackaging;

    [GenerateDelegatedEntityProperty(
        OnSet: "EggGraderId = value?.Id;"
    )]
    private EggGrader? _eggGrader;

    [GenerateDelegatedEntityProperty(
        OnSet: "CarrierId = value?.Id;"
    )]
    private Carrier? _carrier;

    [GenerateDelegatedEntityProperty(
        OnSet: "DriverId = value?.Id; DriverName = value?.Name ?? string.Empty;"
    )]
    private Driver? _driver;

    [GenerateDelegatedEntityProperty(
        OnSet: "VehicleId = value?.Id; VehicleModel = value?.Model ?? string.Empty; VehicleLicensePlate = value?.LicensePlate ?? string.Empty;"
    )]
    private Vehicle? _vehicle;

    [GenerateDelegatedEntityProperty(
        OnSet: "ProductionBatchId = value?.Id;"
    )]
    private ProductionBatch? _productionBatch;

    /// <summary>
    /// Rebuilt as a new list on every read and not observable. It flattens each line's allocations
    /// and skips those with no destination handling unit; a unit shared by two allocations appears
    /// twice.
    /// </summary>
    public List<HandlingUnit> HandlingUnits =>
        [.. DocumentLines
            .SelectMany(dl => dl.DocumentLineAllocations)
            .Where(dla => dla.DestinationHandlingUnit is not null)
            .Select(dla => dla.DestinationHandlingUnit!)];

    [ObservableProperty]
    [NotifyDelegatedEntityPropertyChanged]
    private bool _isSelected;

    /// <summary>
    /// Uses the first name present in the order customer, supplier, origin, destination. For
    /// example, with no customer or supplier and both locations set, it shows the origin location's
    /// name.
    /// </summary>
    public string PartyOrOriginDisplayName => Customer?.Name
                                              ?? Supplier?.Name
                                              ?? OriginLocation?.Name
                                              ?? DestinationLocation?.Name
                                              ?? string.Empty;

    /// <summary>
    /// Same fallback as `PartyOrOriginDisplayName`, except destination is checked before origin, so
    /// the same example shows the destination location's name.
    /// </summary>
    public string PartyOrDestinationDisplayName => Customer?.Name
                                                  ?? Supplier?.Name
                                                  ?? DestinationLocation?.Name
                                                  ?? OriginLocation?.Name
                                                  ?? string.Empty;

    /// <summary>
    /// Read-only views built once in the constructor and kept up to date by the line stream; they
    /// are never replaced.
    /// </summary>
    public ReadOnlyObservableCollection<DocumentLineModel> ComponentLines { get; }
    public ReadOnlyObservableCollection<DocumentLineModel> ConsumableLines { get; }
    public ReadOnlyObservableCollection<DocumentLineModel> ByproductLines { get; }

    public ReadOnlyObservableCollection<DocumentLineModel> FinishedProductLines { get; }

    /// <summary>
    /// Plain model flag, declared without the delegated-entity attribute.
    /// </summary>
    [ObservableProperty]
    [NotifyDelegatedEntityPropertyChanged]
    private bool _isLocked = default;

    /// <summary>
    /// Set by the line-count pipeline in the constructor; a value assigned from outside can be
    /// overwritten the next time that pipeline emits a change.
    /// </summary>
    [ObservableProperty]
    public partial bool HasOriginDocument { get; set; }
    
    /// <summary>
    /// `OriginProduct` and `DestinationProduct` are plain observable fields with no entity backing,
    /// so they are not written to the `Document`.
    /// </summary>
    [ObservableProperty]
    private Product? _originProduct;
    
    [ObservableProperty]
    private Product? _destinationProduct;

    /// <summary>
    /// Plain model field, declared without the delegated-entity attribute, like `IsSelected` and
    /// `IsLocked`.
    /// </summary>
    [ObservableProperty]
    [NotifyDelegatedEntityPropertyChanged]
    private FulfillmentSummary? _fulfillmentSummary;


}
