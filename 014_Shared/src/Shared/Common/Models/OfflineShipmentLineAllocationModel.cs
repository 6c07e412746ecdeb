/*
 * Wraps an OfflineShipmentLineAllocation entity for binding. Each change is written back to the
 * entity, and each id is kept in step with its navigation property. UomOptions lists the product's
 * base unit and then its ProductUoms, and is rebuilt whenever Product is set. SelectedUomOption
 * and UOM mirror each other: choosing an option assigns its unit, and assigning a unit looks up
 * its option. Setting Product rebuilds the options before syncing the selection, because the
 * lookup searches the current list.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;
public partial class OfflineShipmentLineAllocationModel : BaseEntityModel<OfflineShipmentLineAllocation>
{
    /// <summary>
    /// Wraps a fresh entity, so a new allocation has no product and an empty UomOptions.
    /// </summary>
    public OfflineShipmentLineAllocationModel() : this(new OfflineShipmentLineAllocation())
    {
    }

    /// <summary>
    /// RefreshUomOptions also selects the option for an existing UOM, so no separate sync call is
    /// needed; IsChanged is cleared afterwards.
    /// </summary>
    public OfflineShipmentLineAllocationModel(OfflineShipmentLineAllocation offlineShipmentLineAllocation) : base(offlineShipmentLineAllocation)
    {
        RefreshUomOptions();
        IsChanged = false;
    }

    /// <summary>The units the product can be counted in: its base unit, then its ProductUoms.</summary>
    public System.Collections.ObjectModel.ObservableCollection<UomOption> UomOptions { get; } = [];

    /// <summary>
    /// Filtered on each read; RefreshUomOptions raises its notification after rebuilding the list.
    /// </summary>
    public IEnumerable<UomOption> SalesUomOptions => UomOptions.Where(o => o.UseInSales);

    public IEnumerable<UomOption> PurchaseUomOptions => UomOptions.Where(o => o.UseInPurchase);

    private UomOption? _selectedUomOption;
    /// <summary>The chosen unit option; choosing one sets UOM.</summary>
    public UomOption? SelectedUomOption
    {
        get => _selectedUomOption;
        set
        {
            // UOM is assigned only for a changed, non-null option whose unit Id differs from the
            // current one. A null selection leaves UOM unchanged.
            if (SetProperty(ref _selectedUomOption, value) && value != null && value.Uom.Id != UOM?.Id)
            {
                UOM = value.Uom;
            }
        }
    }

    /// <summary>
    /// Writes the field directly, skipping the setter's UOM assignment, and notifies only when the
    /// matched instance differs. It yields null when UOM is null or no option has its Id.
    /// </summary>
    private void SyncSelectedUomOption()
    {
        var option = UOM == null ? null : UomOptions.FirstOrDefault(o => o.Uom.Id == UOM.Id);
        if (!ReferenceEquals(option, _selectedUomOption))
        {
            _selectedUomOption = option;
            OnPropertyChanged(nameof(SelectedUomOption));
        }
    }

    public Guid? Id => _entity.Id;

    public Guid? OfflineShipmentLineId
    {
        get => _entity.OfflineShipmentLineId;
        // The id setters are private, so ids change only when the matching navigation setter
        // writes value?.Id.
        private set => SetProperty(_entity.OfflineShipmentLineId, value, _entity, (u, n) => u.OfflineShipmentLineId = n);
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

    public Guid? MainUOMId
    {
        get => _entity.MainUOMId;
        private set => SetProperty(_entity.MainUOMId, value, _entity, (u, n) => u.MainUOMId = n);
    }

    public decimal MainUOMQuantity
    {
        get => _entity.MainUOMQuantity;
        // Stored as given; nothing in this model derives it from Quantity.
        set => SetProperty(_entity.MainUOMQuantity, value, _entity, (u, n) => u.MainUOMQuantity = n);
    }

    public OfflineShipmentLine? OfflineShipmentLine
    {
        get => _entity.OfflineShipmentLine;
        set
        {
            SetProperty(_entity.OfflineShipmentLine, value, _entity, (u, n) => u.OfflineShipmentLine = n);
            OfflineShipmentLineId = value?.Id;
        }
    }

    public Product? Product
    {
        get => _entity.Product;
        set
        {
            // RefreshUomOptions already reselects when UOM is set. The following sync also clears
            // a selection left from the previous product when UOM is null.
            SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
            ProductId = value?.Id;
            RefreshUomOptions();
            SyncSelectedUomOption();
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
            // UOMId follows the new unit, and the picker moves to its option, or to none when the
            // product lacks it.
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

    /// <summary>
    /// Rebuilds the list in place, with the base unit first at ToBaseFactor 1 and then each
    /// ProductUom in order. Example: a piece base unit and a box with ToBaseFactor 12 give [piece
    /// 1, box 12]. The finally block notifies on every path; Product.UOM must be set once Product
    /// is.
    /// </summary>
    public void RefreshUomOptions()
    {
        try
        {
            UomOptions.Clear();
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
                // Goes through the setter. The match already has UOM's Id, so UOM is not
                // reassigned; when nothing matches, the selection becomes null.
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
