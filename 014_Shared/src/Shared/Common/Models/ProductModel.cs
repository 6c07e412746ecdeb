/*
 * Wraps a Product entity for editing, with scalar fields read from and written onto the entity,
 * and its child lists mirrored into observable collections at construction. Foreign-key ids have
 * private setters and follow the navigation objects assigned to them. AvailableUoms is derived on
 * each read from the base unit and the ProductUoms list; the UOM setter and any add or remove in
 * ProductUoms raise a change for it, so bound unit pickers refresh. CurrentStock is the one value
 * held only in the model.
 */
using System.Collections.ObjectModel;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class ProductModel : BaseEntityModel<Product, ProductModel>, IFactory<Product, ProductModel>
{
    /// <summary>
    /// Wraps a new empty Product; through the main constructor every child list then starts empty.
    /// </summary>
    public ProductModel() : this(new Product())
    {
    }

    /// <summary>
    /// Each child list on the entity is set to an empty list when null before it is passed to
    /// SyncCollection, so the entity itself ends up with non-null lists even when it is only
    /// wrapped for display.
    /// </summary>
    public ProductModel(Product product) : base(product)
    {
        product.BOMs ??= [];
        SyncCollection(product.BOMs, BOMs);
        product.ProductEggSizeMappings ??= [];
        SyncCollection(product.ProductEggSizeMappings, ProductEggSizeMappings);
        product.ProductPackagings ??= [];
        SyncCollection(product.ProductPackagings, ProductPackagings);
        product.ProductSuppliers ??= [];
        SyncCollection(product.ProductSuppliers, ProductSuppliers);
        product.ProductUoms ??= [];
        SyncCollection(product.ProductUoms, ProductUoms);
        product.ProductHandlingUnitTypeMappings ??= [];
        SyncCollection(product.ProductHandlingUnitTypeMappings, ProductHandlingUnitTypeMappings);
        product.PackSpecProducts ??= [];
        SyncCollection(product.PackSpecProducts, PackSpecProducts);
        product.EggGraderProductMappings ??= [];
        SyncCollection(product.EggGraderProductMappings, EggGraderProductMappings);
        product.ProductLocationStockSettings ??= [];
        // Only this list is synced with an explicit factory that wraps each entity in a
        // ProductLocationStockSettingModel.
        SyncCollection(product.ProductLocationStockSettings, ProductLocationStockSettings,
            e => new ProductLocationStockSettingModel(e));

        // The units on offer follow the product's units.
        ProductUoms.CollectionChanged += (_, _) => OnPropertyChanged(nameof(AvailableUoms));
    }

    /// <summary>
    /// These collections are created once and exposed get-only, so bindings can hold them for the
    /// model's whole life; each is handed to SyncCollection in the constructor.
    /// </summary>
    public ObservableCollection<BOMModel> BOMs { get; } = [];
    /// <summary>
    /// Unlike the other child collections, this one holds the entity type itself rather than a
    /// model wrapping it.
    /// </summary>
    public ObservableCollection<ProductEggSizeMapping> ProductEggSizeMappings { get; } = [];
    public ObservableCollection<ProductPackagingModel> ProductPackagings { get; } = [];
    public ObservableCollection<ProductSupplierModel> ProductSuppliers { get; } = [];
    /// <summary>
    /// Adding or removing items here raises a change for AvailableUoms; replacing the unit on an
    /// item already in the list does not, since only CollectionChanged is handled.
    /// </summary>
    public ObservableCollection<ProductUomModel> ProductUoms { get; } = [];
    public ObservableCollection<ProductHandlingUnitTypeMappingModel> ProductHandlingUnitTypeMappings { get; } = [];
    public ObservableCollection<PackSpecProductModel> PackSpecProducts { get; } = [];
    public ObservableCollection<EggGraderProductMappingModel> EggGraderProductMappings { get; } = [];
    public ObservableCollection<ProductLocationStockSettingModel> ProductLocationStockSettings { get; } = [];

    /// <summary>
    /// Backing field for CurrentStock, the only property here not stored on the entity; it uses the
    /// field overload of SetProperty and starts null for each new model.
    /// </summary>
    private decimal? _currentStock;
    /// <summary>Stock on hand, filled in by lists that show it (not stored).</summary>
    public decimal? CurrentStock
    {
        get => _currentStock;
        set => SetProperty(ref _currentStock, value);
    }

    /// <summary>The product's base unit followed by the units of its ProductUoms, each once.</summary>
    public List<UOM> AvailableUoms =>
        [.. new[] { UOM }.Concat(ProductUoms.Select(pu => pu.UOM))
            .OfType<UOM>()
            .DistinctBy(u => u.Id)];

    /// <summary>
    /// Static factory matching the IFactory contract; it runs the same constructor, so the child
    /// lists are synced here too.
    /// </summary>
    public static ProductModel New(Product e) => new(e);

    public Guid? Id => _entity.Id;

    public string Reference
    {
        get => _entity.Reference;
        set => SetProperty(_entity.Reference, value, _entity, (u, n) => u.Reference = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public string GTIN
    {
        get => _entity.GTIN;
        set => SetProperty(_entity.GTIN, value, _entity, (u, n) => u.GTIN = n);
    }

    public int ExpirationDays
    {
        get => _entity.ExpirationDays;
        set => SetProperty(_entity.ExpirationDays, value, _entity, (u, n) => u.ExpirationDays = n);
    }

    /// <summary>
    /// Like the other ids below, ProductTypeId can be changed only by assigning its navigation
    /// property, which sets it from value?.Id.
    /// </summary>
    public Guid? ProductTypeId
    {
        get => _entity.ProductTypeId;
        private set => SetProperty(_entity.ProductTypeId, value, _entity, (u, n) => u.ProductTypeId = n);
    }

    public Guid? UOMId
    {
        get => _entity.UOMId;
        private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n);
    }

    public Guid? EggGradeId
    {
        get => _entity.EggGradeId;
        private set => SetProperty(_entity.EggGradeId, value, _entity, (u, n) => u.EggGradeId = n);
    }

    public Guid? EggProductionSystemId
    {
        get => _entity.EggProductionSystemId;
        private set => SetProperty(_entity.EggProductionSystemId, value, _entity, (u, n) => u.EggProductionSystemId = n);
    }

    public Guid? EggDefectId
    {
        get => _entity.EggDefectId;
        private set => SetProperty(_entity.EggDefectId, value, _entity, (u, n) => u.EggDefectId = n);
    }

    public Guid? StockTrackingTypeId
    {
        get => _entity.StockTrackingTypeId;
        private set => SetProperty(_entity.StockTrackingTypeId, value, _entity, (u, n) => u.StockTrackingTypeId = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public bool HasQualityControl
    {
        get => _entity.HasQualityControl;
        set => SetProperty(_entity.HasQualityControl, value, _entity, (u, n) => u.HasQualityControl = n);
    }

    public bool CanBePurchased
    {
        get => _entity.CanBePurchased;
        set => SetProperty(_entity.CanBePurchased, value, _entity, (u, n) => u.CanBePurchased = n);
    }

    public bool CanBeSold
    {
        get => _entity.CanBeSold;
        set => SetProperty(_entity.CanBeSold, value, _entity, (u, n) => u.CanBeSold = n);
    }

    /// <summary>
    /// The three default unit ids follow DefaultPurchaseUOM, DefaultSalesUOM and OperationalUOM;
    /// none of them is checked against AvailableUoms here.
    /// </summary>
    public Guid? DefaultPurchaseUOMId
    {
        get => _entity.DefaultPurchaseUOMId;
        private set => SetProperty(_entity.DefaultPurchaseUOMId, value, _entity, (u, n) => u.DefaultPurchaseUOMId = n);
    }

    public Guid? DefaultSalesUOMId
    {
        get => _entity.DefaultSalesUOMId;
        private set => SetProperty(_entity.DefaultSalesUOMId, value, _entity, (u, n) => u.DefaultSalesUOMId = n);
    }

    public Guid? OperationalUOMId
    {
        get => _entity.OperationalUOMId;
        private set => SetProperty(_entity.OperationalUOMId, value, _entity, (u, n) => u.OperationalUOMId = n);
    }

    public Guid? PackagingMaterialTypeId
    {
        get => _entity.PackagingMaterialTypeId;
        private set => SetProperty(_entity.PackagingMaterialTypeId, value, _entity, (u, n) => u.PackagingMaterialTypeId = n);
    }

    public string Barcode
    {
        get => _entity.Barcode;
        set => SetProperty(_entity.Barcode, value, _entity, (u, n) => u.Barcode = n);
    }

    public string AltReference
    {
        get => _entity.AltReference;
        set => SetProperty(_entity.AltReference, value, _entity, (u, n) => u.AltReference = n);
    }

    public PropertyRequirement EggProductionSystemRequirement
    {
        get => _entity.EggProductionSystemRequirement;
        set => SetProperty(_entity.EggProductionSystemRequirement, value, _entity, (u, n) => u.EggProductionSystemRequirement = n);
    }

    public PropertyRequirement EggProducerCodeRequirement
    {
        get => _entity.EggProducerCodeRequirement;
        set => SetProperty(_entity.EggProducerCodeRequirement, value, _entity, (u, n) => u.EggProducerCodeRequirement = n);
    }

    public PropertyRequirement LayDateRequirement
    {
        get => _entity.LayDateRequirement;
        set => SetProperty(_entity.LayDateRequirement, value, _entity, (u, n) => u.LayDateRequirement = n);
    }

    public PropertyRequirement ProductionDateRequirement
    {
        get => _entity.ProductionDateRequirement;
        set => SetProperty(_entity.ProductionDateRequirement, value, _entity, (u, n) => u.ProductionDateRequirement = n);
    }

    public PropertyRequirement BestBeforeDateRequirement
    {
        get => _entity.BestBeforeDateRequirement;
        set => SetProperty(_entity.BestBeforeDateRequirement, value, _entity, (u, n) => u.BestBeforeDateRequirement = n);
    }

    public ProductType? ProductType
    {
        get => _entity.ProductType;
        set
        {
            SetProperty(_entity.ProductType, value, _entity, (u, n) => u.ProductType = n);
            // Writing the navigation first and the id second means assigning null clears both the
            // object and ProductTypeId.
            ProductTypeId = value?.Id;
        }
    }

    public UOM? UOM
    {
        get => _entity.UOM;
        set
        {
            SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n);
            UOMId = value?.Id;
            // AvailableUoms is rebuilt on each read: base unit first, then the ProductUoms' units,
            // with nulls dropped by OfType and repeats removed by Id keeping the first seen.
            // Example: base unit kg and ProductUoms with box, kg and a null unit give [kg, box].
            // Units whose Id is null share one key, so only the first of them is kept. A new list
            // is returned each time.
            OnPropertyChanged(nameof(AvailableUoms));
        }
    }

    public EggGrade? EggGrade
    {
        get => _entity.EggGrade;
        set
        {
            SetProperty(_entity.EggGrade, value, _entity, (u, n) => u.EggGrade = n);
            EggGradeId = value?.Id;
        }
    }

    public EggProductionSystem? EggProductionSystem
    {
        get => _entity.EggProductionSystem;
        set
        {
            SetProperty(_entity.EggProductionSystem, value, _entity, (u, n) => u.EggProductionSystem = n);
            EggProductionSystemId = value?.Id;
        }
    }

    public EggDefect? EggDefect
    {
        get => _entity.EggDefect;
        set
        {
            SetProperty(_entity.EggDefect, value, _entity, (u, n) => u.EggDefect = n);
            EggDefectId = value?.Id;
        }
    }

    public StockTrackingType? StockTrackingType
    {
        get => _entity.StockTrackingType;
        set
        {
            SetProperty(_entity.StockTrackingType, value, _entity, (u, n) => u.StockTrackingType = n);
            StockTrackingTypeId = value?.Id;
        }
    }

    public UOM? DefaultPurchaseUOM
    {
        get => _entity.DefaultPurchaseUOM;
        set
        {
            SetProperty(_entity.DefaultPurchaseUOM, value, _entity, (u, n) => u.DefaultPurchaseUOM = n);
            // DefaultPurchaseUOM, like the other unit navigations except UOM, raises no change for
            // AvailableUoms, since that list is built only from UOM and ProductUoms.
            DefaultPurchaseUOMId = value?.Id;
        }
    }

    public UOM? DefaultSalesUOM
    {
        get => _entity.DefaultSalesUOM;
        set
        {
            SetProperty(_entity.DefaultSalesUOM, value, _entity, (u, n) => u.DefaultSalesUOM = n);
            DefaultSalesUOMId = value?.Id;
        }
    }

    public UOM? OperationalUOM
    {
        get => _entity.OperationalUOM;
        set
        {
            SetProperty(_entity.OperationalUOM, value, _entity, (u, n) => u.OperationalUOM = n);
            OperationalUOMId = value?.Id;
        }
    }

    public PackagingMaterialType? PackagingMaterialType
    {
        get => _entity.PackagingMaterialType;
        set
        {
            SetProperty(_entity.PackagingMaterialType, value, _entity, (u, n) => u.PackagingMaterialType = n);
            PackagingMaterialTypeId = value?.Id;
        }
    }

    /// <summary>
    /// These flags are read straight from the entity; nothing in this class raises a change for
    /// them when a requirement or any other property is set.
    /// </summary>
    public bool HasLayDate => _entity.HasLayDate;

    public bool HasEggProducerCode => _entity.HasEggProducerCode;

    public bool HasBestBeforeDate => _entity.HasBestBeforeDate;

    public bool HasEggProductionSystem => _entity.HasEggProductionSystem;
}
