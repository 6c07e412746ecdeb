/*
 * Wraps an OfflineShipmentLine entity for binding. It exposes the allocations as an observable
 * collection of OfflineShipmentLineAllocationModel and offers a unit picker built from the
 * product. Setters write back to the entity, and each navigation setter also writes its matching
 * id, whose own setter is private. Setting Product rebuilds UomOptions and then syncs
 * SelectedUomOption with the current UOM. Choosing an option assigns UOM, and assigning UOM looks
 * the option up; the constructor follows the same rebuild-then-sync order before clearing
 * IsChanged.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;
public partial class OfflineShipmentLineModel : BaseEntityModel<OfflineShipmentLine>
{
    /// <summary>
    /// Wraps a fresh entity, so the line starts with no product, no options and no allocations.
    /// </summary>
    public OfflineShipmentLineModel() : this(new OfflineShipmentLine())
    {
    }

    public OfflineShipmentLineModel(OfflineShipmentLine offlineShipmentLine) : base(offlineShipmentLine)
    {
        // A null allocation list is replaced with an empty one before syncing.
        offlineShipmentLine.OfflineShipmentLineAllocations ??= [];
        // The factory wraps each allocation entity in its own model.
        SyncCollection(offlineShipmentLine.OfflineShipmentLineAllocations, OfflineShipmentLineAllocations,
            e => new OfflineShipmentLineAllocationModel(e));

        RefreshUomOptions();
        // Needed because RefreshUomOptions in this class does not select an option itself; it
        // selects the option matching the entity's existing UOM.
        SyncSelectedUomOption();
        IsChanged = false;
    }

    public System.Collections.ObjectModel.ObservableCollection<OfflineShipmentLineAllocationModel> OfflineShipmentLineAllocations { get; } = [];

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
            // UOM is assigned only for a changed, non-null option with a different unit Id. A null
            // selection leaves UOM unchanged.
            if (SetProperty(ref _selectedUomOption, value) && value != null && value.Uom.Id != UOM?.Id)
            {
                UOM = value.Uom;
            }
        }
    }

    /// <summary>
    /// Writes the field directly and notifies only when the matched instance differs. It yields
    /// null when UOM is null or the product lacks that unit.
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

    public Guid? OfflineShipmentId
    {
        get => _entity.OfflineShipmentId;
        // Private, so OfflineShipmentId changes only through the OfflineShipment setter. The other
        // ids follow the same rule with their own navigation property.
        private set => SetProperty(_entity.OfflineShipmentId, value, _entity, (u, n) => u.OfflineShipmentId = n);
    }

    public Guid? ProductId
    {
        get => _entity.ProductId;
        private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n);
    }

    public decimal OrderedQuantity
    {
        get => _entity.OrderedQuantity;
        set => SetProperty(_entity.OrderedQuantity, value, _entity, (u, n) => u.OrderedQuantity = n);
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
        // Stored as given; this model does not compute it from Quantity or the UOMToMain numerator
        // and denominator.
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

    public Guid? OriginDocumentId
    {
        get => _entity.OriginDocumentId;
        private set => SetProperty(_entity.OriginDocumentId, value, _entity, (u, n) => u.OriginDocumentId = n);
    }

    public Guid? OriginDocumentLineId
    {
        get => _entity.OriginDocumentLineId;
        private set => SetProperty(_entity.OriginDocumentLineId, value, _entity, (u, n) => u.OriginDocumentLineId = n);
    }

    public OfflineShipment? OfflineShipment
    {
        get => _entity.OfflineShipment;
        set
        {
            SetProperty(_entity.OfflineShipment, value, _entity, (u, n) => u.OfflineShipment = n);
            OfflineShipmentId = value?.Id;
        }
    }

    public Product? Product
    {
        get => _entity.Product;
        set
        {
            SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
            ProductId = value?.Id;
            // Rebuild first, then sync. If the new product lacks the current UOM, the selection
            // becomes null while UOM is kept.
            RefreshUomOptions();
            SyncSelectedUomOption();
        }
    }

    public UOM? UOM
    {
        get => _entity.UOM;
        set
        {
            SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n);
            UOMId = value?.Id;
            // Moves the picker to the option for the new unit, or to none.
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

    public Document? OriginDocument
    {
        get => _entity.OriginDocument;
        set
        {
            SetProperty(_entity.OriginDocument, value, _entity, (u, n) => u.OriginDocument = n);
            OriginDocumentId = value?.Id;
        }
    }

    public DocumentLine? OriginDocumentLine
    {
        get => _entity.OriginDocumentLine;
        set
        {
            SetProperty(_entity.OriginDocumentLine, value, _entity, (u, n) => u.OriginDocumentLine = n);
            OriginDocumentLineId = value?.Id;
        }
    }

    // collection List<OfflineShipmentLineAllocation> OfflineShipmentLineAllocations

    private void RefreshUomOptions()
    {
        // Clears and rebuilds the list in place: the base unit at ToBaseFactor 1, then each
        // ProductUom in order, using ToBaseFactor for both factors. No option is selected here.
        // Once Product is set, Product.UOM must be set too, or building the first option throws.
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

            // 2) Then all ProductUom entries (incl. wholesale pack, etc.)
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
        }
        finally
        {
            // Raised on every path, including the early return when there is no product.
            OnPropertyChanged(nameof(UomOptions));
            OnPropertyChanged(nameof(PurchaseUomOptions));
            OnPropertyChanged(nameof(SalesUomOptions));
        }
    }
}
