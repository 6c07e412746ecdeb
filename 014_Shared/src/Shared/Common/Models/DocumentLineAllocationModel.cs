/*
 * Wraps a DocumentLineAllocation entity for binding. Each property reads from the entity, and each
 * setter writes back through SetProperty. Navigation setters also write the matching id, so the
 * pair stays in step. UomOptions is rebuilt from Product whenever Product is set or
 * RefreshUomOptions is called. SelectedUomOption and UOM mirror each other: choosing an option
 * assigns its unit, and assigning a unit looks up the matching option. CanBePacked follows the
 * selected option and is re-announced whenever the selection is set or synced; the options must be
 * rebuilt before the selection is synced, because syncing searches the current list.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;
public partial class DocumentLineAllocationModel : BaseEntityModel<DocumentLineAllocation, DocumentLineAllocationModel>, IFactory<DocumentLineAllocation, DocumentLineAllocationModel>
{
    /// <summary>
    /// Wraps a fresh entity, so a new allocation starts with no product and therefore an empty
    /// UomOptions.
    /// </summary>
    public DocumentLineAllocationModel() : this(new DocumentLineAllocation())
    {
    }

    /// <summary>
    /// RefreshUomOptions builds the options and, when the entity already has a UOM, selects the
    /// matching one, so no separate sync call is needed. IsChanged is set to false afterwards so
    /// that this setup does not leave the new model marked as changed.
    /// </summary>
    public DocumentLineAllocationModel(DocumentLineAllocation documentLineAllocation) : base(documentLineAllocation)
    {
        RefreshUomOptions();
        IsChanged = false;
    }

    /// <summary>
    /// Factory for IFactory; it is the same as calling the entity constructor.
    /// </summary>
    public static DocumentLineAllocationModel New(DocumentLineAllocation e) => new(e);

    /// <summary>The units the product can be counted in: its base unit, then its ProductUoms.</summary>
    public System.Collections.ObjectModel.ObservableCollection<UomOption> UomOptions { get; } = [];

    /// <summary>
    /// Filtered again on every read, so it always reflects the current UomOptions;
    /// RefreshUomOptions raises its notification after rebuilding. Example: the base unit plus a
    /// pack flagged for purchase only gives one sales option and two purchase options, because the
    /// base unit is flagged for both.
    /// </summary>
    public IEnumerable<UomOption> SalesUomOptions => UomOptions.Where(o => o.UseInSales);

    public IEnumerable<UomOption> PurchaseUomOptions => UomOptions.Where(o => o.UseInPurchase);

    /// <summary>
    /// Backing field. SyncSelectedUomOption writes it directly so that it skips the setter's UOM
    /// assignment.
    /// </summary>
    private UomOption? _selectedUomOption;
    /// <summary>The chosen unit option; choosing one sets UOM.</summary>
    public UomOption? SelectedUomOption
    {
        get => _selectedUomOption;
        set
        {
            // UOM is assigned only when SetProperty reports a change, the option is not null and
            // its unit Id differs from the current one. Setting the selection to null leaves UOM
            // as it is. The Id check keeps UOM from being rewritten when RefreshUomOptions
            // reselects the option for the unit already set.
            if (SetProperty(ref _selectedUomOption, value) && value != null && value.Uom.Id != UOM?.Id)
            {
                UOM = value.Uom;
            }
            // Raised on every set, even when SetProperty found no change, so the packing flag is
            // always re-read.
            OnPropertyChanged(nameof(CanBePacked));
        }
    }

    /// <summary>Allocations counted in an auto-pack unit go into handling units one pack each.</summary>
    public bool CanBePacked => SelectedUomOption?.AutoPack == true;

    /// <summary>
    /// Takes the first option whose unit Id matches UOM, or null when UOM is null or no option
    /// matches. It raises SelectedUomOption and CanBePacked only when the instance actually
    /// differs. Example: choosing the box option sets UOM to box, this lookup returns that same
    /// instance, and nothing is raised a second time.
    /// </summary>
    private void SyncSelectedUomOption()
    {
        var option = UOM == null ? null : UomOptions.FirstOrDefault(o => o.Uom.Id == UOM.Id);
        if (!ReferenceEquals(option, _selectedUomOption))
        {
            _selectedUomOption = option;
            OnPropertyChanged(nameof(SelectedUomOption));
            OnPropertyChanged(nameof(CanBePacked));
        }
    }

    /// <summary>
    /// No setter, so the id only ever comes from the entity.
    /// </summary>
    public Guid? Id => _entity.Id;

    public Guid? DocumentId
    {
        get => _entity.DocumentId;
        // The id setters are private. Ids change only through the matching navigation setter,
        // which writes value?.Id after storing the object.
        private set => SetProperty(_entity.DocumentId, value, _entity, (u, n) => u.DocumentId = n);
    }

    public Guid? DocumentLineId
    {
        get => _entity.DocumentLineId;
        private set => SetProperty(_entity.DocumentLineId, value, _entity, (u, n) => u.DocumentLineId = n);
    }

    public Guid? ProductionBatchId
    {
        get => _entity.ProductionBatchId;
        private set => SetProperty(_entity.ProductionBatchId, value, _entity, (u, n) => u.ProductionBatchId = n);
    }

    public Guid? ProductId
    {
        get => _entity.ProductId;
        private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n);
    }

    public Guid? ProductPackagingId
    {
        get => _entity.ProductPackagingId;
        private set => SetProperty(_entity.ProductPackagingId, value, _entity, (u, n) => u.ProductPackagingId = n);
    }

    public decimal UnitsPerPackage
    {
        get => _entity.UnitsPerPackage;
        set => SetProperty(_entity.UnitsPerPackage, value, _entity, (u, n) => u.UnitsPerPackage = n);
    }

    public decimal Quantity
    {
        get => _entity.Quantity;
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
    }

    public Guid? UOMId
    {
        get => _entity.UOMId;
        private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n);
    }

    public string UOMName
    {
        get => _entity.UOMName;
        set => SetProperty(_entity.UOMName, value, _entity, (u, n) => u.UOMName = n);
    }

    public string UOMAbbreviation
    {
        get => _entity.UOMAbbreviation;
        set => SetProperty(_entity.UOMAbbreviation, value, _entity, (u, n) => u.UOMAbbreviation = n);
    }

    public Guid? MainUOMId
    {
        get => _entity.MainUOMId;
        private set => SetProperty(_entity.MainUOMId, value, _entity, (u, n) => u.MainUOMId = n);
    }

    public decimal MainUOMQuantity
    {
        get => _entity.MainUOMQuantity;
        // Stored as given. This model does not derive it from Quantity or from the UOMToMain
        // numerator and denominator; those are set independently as well.
        set => SetProperty(_entity.MainUOMQuantity, value, _entity, (u, n) => u.MainUOMQuantity = n);
    }

    public long UOMToMainNumerator
    {
        get => _entity.UOMToMainNumerator;
        set => SetProperty(_entity.UOMToMainNumerator, value, _entity, (u, n) => u.UOMToMainNumerator = n);
    }

    public long UOMToMainDenominator
    {
        get => _entity.UOMToMainDenominator;
        set => SetProperty(_entity.UOMToMainDenominator, value, _entity, (u, n) => u.UOMToMainDenominator = n);
    }

    public Guid? OriginLocationId
    {
        get => _entity.OriginLocationId;
        private set => SetProperty(_entity.OriginLocationId, value, _entity, (u, n) => u.OriginLocationId = n);
    }

    public Guid? DestinationLocationId
    {
        get => _entity.DestinationLocationId;
        private set => SetProperty(_entity.DestinationLocationId, value, _entity, (u, n) => u.DestinationLocationId = n);
    }

    public Guid? LotId
    {
        get => _entity.LotId;
        private set => SetProperty(_entity.LotId, value, _entity, (u, n) => u.LotId = n);
    }

    public Guid? OriginHandlingUnitId
    {
        get => _entity.OriginHandlingUnitId;
        private set => SetProperty(_entity.OriginHandlingUnitId, value, _entity, (u, n) => u.OriginHandlingUnitId = n);
    }

    public Guid? DestinationHandlingUnitId
    {
        get => _entity.DestinationHandlingUnitId;
        private set => SetProperty(_entity.DestinationHandlingUnitId, value, _entity, (u, n) => u.DestinationHandlingUnitId = n);
    }

    public Guid? OutputLotId
    {
        get => _entity.OutputLotId;
        private set => SetProperty(_entity.OutputLotId, value, _entity, (u, n) => u.OutputLotId = n);
    }

    public Guid? EggSizeId
    {
        get => _entity.EggSizeId;
        private set => SetProperty(_entity.EggSizeId, value, _entity, (u, n) => u.EggSizeId = n);
    }

    public Product? Product
    {
        get => _entity.Product;
        set
        {
            // After the entity and ProductId are written, the options are rebuilt for the new
            // product. RefreshUomOptions then reselects the option matching the current UOM, if
            // one is set.
            SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
            ProductId = value?.Id;
            RefreshUomOptions();
        }
    }

    public ProductPackaging? ProductPackaging
    {
        get => _entity.ProductPackaging;
        set
        {
            SetProperty(_entity.ProductPackaging, value, _entity, (u, n) => u.ProductPackaging = n);
            ProductPackagingId = value?.Id;
        }
    }

    public UOM? UOM
    {
        get => _entity.UOM;
        set
        {
            // UOMId follows the new unit, then the selection is synced. A unit set from code
            // therefore shows as its option, or as no selection when the product has no such unit.
            SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n);
            UOMId = value?.Id;
            SyncSelectedUomOption();
        }
    }

    public UOM? MainUOM
    {
        get => _entity.MainUOM;
        set
        {
            SetProperty(_entity.MainUOM, value, _entity, (u, n) => u.MainUOM = n);
            MainUOMId = value?.Id;
        }
    }

    public Document? Document
    {
        get => _entity.Document;
        set
        {
            SetProperty(_entity.Document, value, _entity, (u, n) => u.Document = n);
            DocumentId = value?.Id;
        }
    }

    public DocumentLine? DocumentLine
    {
        get => _entity.DocumentLine;
        set
        {
            SetProperty(_entity.DocumentLine, value, _entity, (u, n) => u.DocumentLine = n);
            DocumentLineId = value?.Id;
        }
    }

    public ProductionBatch? ProductionBatch
    {
        get => _entity.ProductionBatch;
        set
        {
            SetProperty(_entity.ProductionBatch, value, _entity, (u, n) => u.ProductionBatch = n);
            ProductionBatchId = value?.Id;
        }
    }

    public Location? OriginLocation
    {
        get => _entity.OriginLocation;
        set
        {
            SetProperty(_entity.OriginLocation, value, _entity, (u, n) => u.OriginLocation = n);
            OriginLocationId = value?.Id;
        }
    }

    public Location? DestinationLocation
    {
        get => _entity.DestinationLocation;
        set
        {
            SetProperty(_entity.DestinationLocation, value, _entity, (u, n) => u.DestinationLocation = n);
            DestinationLocationId = value?.Id;
        }
    }

    public Lot? Lot
    {
        get => _entity.Lot;
        set
        {
            SetProperty(_entity.Lot, value, _entity, (u, n) => u.Lot = n);
            LotId = value?.Id;
        }
    }

    public HandlingUnit? OriginHandlingUnit
    {
        get => _entity.OriginHandlingUnit;
        set
        {
            SetProperty(_entity.OriginHandlingUnit, value, _entity, (u, n) => u.OriginHandlingUnit = n);
            OriginHandlingUnitId = value?.Id;
        }
    }

    public HandlingUnit? DestinationHandlingUnit
    {
        get => _entity.DestinationHandlingUnit;
        set
        {
            SetProperty(_entity.DestinationHandlingUnit, value, _entity, (u, n) => u.DestinationHandlingUnit = n);
            DestinationHandlingUnitId = value?.Id;
        }
    }

    public Lot? OutputLot
    {
        get => _entity.OutputLot;
        set
        {
            SetProperty(_entity.OutputLot, value, _entity, (u, n) => u.OutputLot = n);
            OutputLotId = value?.Id;
        }
    }

    public EggSize? EggSize
    {
        get => _entity.EggSize;
        set
        {
            SetProperty(_entity.EggSize, value, _entity, (u, n) => u.EggSize = n);
            EggSizeId = value?.Id;
        }
    }

    /// <summary>
    /// Rebuilds the list in place, so bindings keep the same collection instance. The base unit
    /// comes first with ToBaseFactor 1, then each ProductUom in the product's order, using its
    /// ToBaseFactor for both factors. Example: a piece base unit and a box with ToBaseFactor 12
    /// give [piece 1, box 12]. The finally block raises the list notifications on every path,
    /// including the early return and any exception.
    /// </summary>
    public void RefreshUomOptions()
    {
        try
        {
            UomOptions.Clear();
            // From here on Product.UOM must be set: the ! operators only silence nullability, and
            // a null base unit throws while the first option is built.
            if (Product == null)
            {
                return;            // no product yet → no options
            }

            // 1) Base unit first
            UomOptions.Add(new UomOption
            {
                Uom = Product.UOM!,
                ToBaseFactor = 1m,
                UomFactor = Product.UOM!.Factor,
                UseInSales = true,
                UseInPurchase = true,
                AutoPack = false,
                IsDefaultSalesUom = Product.UOM!.Id == Product.DefaultSalesUOM?.Id,
                IsDefaultPurchaseUom = Product.UOM!.Id == Product.DefaultPurchaseUOM?.Id
            });

            // 2) All ProductUom entries for this product, in order
            foreach (var pu in Product.ProductUoms)
            {
                // The default flags compare unit Ids, so an option is flagged when its unit is the
                // product's default sales or purchase unit.
                UomOptions.Add(new UomOption
                {
                    Uom = pu.UOM!,
                    ToBaseFactor = pu.ToBaseFactor,
                    UomFactor = pu.ToBaseFactor,
                    UseInSales = pu.UseInSales,
                    UseInPurchase = pu.UseInPurchase,
                    AutoPack = pu.AutoPack,
                    IsDefaultSalesUom = pu.UOM?.Id == Product.DefaultSalesUOM?.Id,
                    IsDefaultPurchaseUom = pu.UOM?.Id == Product.DefaultPurchaseUOM?.Id
                });
            }

            // 3) If a UOM is already assigned, sync SelectedUomOption
            if (UOM != null)
            {
                // Assigned through the setter so that CanBePacked is re-announced. The found
                // option has the same unit Id as UOM, so the setter leaves UOM untouched; when
                // nothing matches, the selection becomes null.
                SelectedUomOption = UomOptions
                    .FirstOrDefault(o => o.Uom.Id == UOM.Id);
            }
        }
        finally
        {
            // Notify the UI so the ComboBox rebinds to the new lists without unselecting
            OnPropertyChanged(nameof(UomOptions));
            OnPropertyChanged(nameof(PurchaseUomOptions));
            OnPropertyChanged(nameof(SalesUomOptions));
        }
    }
}
