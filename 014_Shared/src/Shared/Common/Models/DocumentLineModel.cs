/*
 * Wraps a DocumentLine entity for binding and adds several things the entity lacks: a ProductModel
 * wrapper for the product, an observable collection of allocation models, a unit picker, and
 * values that are not stored. Setting Product updates the entity's product, ProductId and
 * ProductReference, then rebuilds UomOptions, then syncs SelectedUomOption against the current
 * UOM. That order matters because syncing searches the rebuilt list. Choosing a unit option
 * assigns UOM, and assigning UOM looks the option up again. Quantity can be recomputed from the
 * allocations, and HasAllocations is re-announced whenever the allocation collection changes.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;
public partial class DocumentLineModel : BaseEntityModel<DocumentLine, DocumentLineModel>, IFactory<DocumentLine, DocumentLineModel>
{
    /// <summary>
    /// Wraps a fresh entity; with no product, both UomOptions and ProductReference start empty.
    /// </summary>
    public DocumentLineModel() : this(new DocumentLine())
    {
    }

    /// <summary>
    /// Fields are set directly here so that none of the Product setter's logic runs during
    /// construction.
    /// </summary>
    public DocumentLineModel(DocumentLine documentLine) : base(documentLine)
    {
        if (documentLine.Product != null)
        {
            // The wrapper must exist before RefreshUomOptions runs, because that method reads
            // Product, which returns this wrapper rather than the entity's product.
            _product = new ProductModel(documentLine.Product);
        }
        // Falls back to an empty string, so ProductReference is never null after construction.
        _productReference = documentLine.Product?.Reference ?? string.Empty;

        // A null allocation list on the entity is replaced with an empty one before it is passed
        // to SyncCollection.
        documentLine.DocumentLineAllocations ??= [];
        SyncCollection(documentLine.DocumentLineAllocations, DocumentLineAllocations);
        // Subscribed after the initial sync; from then on every add, remove or reset re-announces
        // HasAllocations. HasQuantityConsumed is not re-announced by this handler.
        DocumentLineAllocations.CollectionChanged += (_, _) => OnPropertyChanged(nameof(HasAllocations));

        // RefreshUomOptions here selects nothing, so SyncSelectedUomOption follows it to pick the
        // option for the entity's existing UOM.
        RefreshUomOptions();
        SyncSelectedUomOption();
        // Cleared last, after all the setup above has run.
        IsChanged = false;
    }

    /// <summary>
    /// Factory for IFactory; it is the same as calling the entity constructor.
    /// </summary>
    public static DocumentLineModel New(DocumentLine e) => new(e);

    public System.Collections.ObjectModel.ObservableCollection<DocumentLineAllocationModel> DocumentLineAllocations { get; } = [];

    /// <summary>The units the product can be counted in: its base unit, then its ProductUoms.</summary>
    public System.Collections.ObjectModel.ObservableCollection<UomOption> UomOptions { get; } = [];

    /// <summary>
    /// Filtered on each read; RefreshUomOptions raises its notification after the list changes.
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
            // UOM is assigned only when the selection changed, is not null, and carries a
            // different unit Id. A null selection leaves UOM as it is.
            if (SetProperty(ref _selectedUomOption, value) && value != null && value.Uom.Id != UOM?.Id)
            {
                UOM = value.Uom;
            }
        }
    }

    /// <summary>
    /// Looks up the first option with UOM's Id and writes the field directly, so the setter's UOM
    /// assignment is skipped. It notifies only when the instance differs; the result is null when
    /// UOM is null or the product lacks that unit.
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

    /// <summary>
    /// Kept only in the model. It is overwritten whenever Product is set, but typing into it does
    /// not change Product.
    /// </summary>
    private string _productReference;
    /// <summary>The product reference as typed on the line; setting Product fills it in.</summary>
    public string ProductReference
    {
        get => _productReference;
        set => SetProperty(ref _productReference, value);
    }

    private decimal _fulfilledQuantity;
    /// <summary>Quantity already fulfilled by the documents that follow this one (not stored).</summary>
    public decimal FulfilledQuantity
    {
        get => _fulfilledQuantity;
        set => SetProperty(ref _fulfilledQuantity, value);
    }

    /// <summary>
    /// Null when no origin line is loaded on the entity.
    /// </summary>
    public int? OriginDocumentLineNumber => _entity.OriginDocumentLine?.LineNumber;

    public bool HasAllocations => DocumentLineAllocations.Count > 0;

    /// <summary>True when any allocation moves a quantity.</summary>
    public bool HasQuantityConsumed => DocumentLineAllocations.Any(a => a.Quantity != 0);

    /// <summary>
    /// Sums the allocation quantities; an empty collection gives 0. Example: allocations of 4 and 6
    /// give 10. RecalculateQuantity therefore sets Quantity to 0 on a line without allocations.
    /// </summary>
    public decimal GetAllocatedQuantity() => DocumentLineAllocations.Sum(a => a.Quantity);

    /// <summary>Sets Quantity to the sum of the allocations.</summary>
    public void RecalculateQuantity() => Quantity = GetAllocatedQuantity();

    public Guid? Id => _entity.Id;

    public Guid? DocumentId
    {
        get => _entity.DocumentId;
        // Private, so DocumentId changes only through the Document setter. The other private id
        // setters follow the same rule with their own navigation property.
        private set => SetProperty(_entity.DocumentId, value, _entity, (u, n) => u.DocumentId = n);
    }

    public int LineNumber
    {
        get => _entity.LineNumber;
        set => SetProperty(_entity.LineNumber, value, _entity, (u, n) => u.LineNumber = n);
    }

    public DocumentLineType DocumentLineType
    {
        get => _entity.DocumentLineType;
        set => SetProperty(_entity.DocumentLineType, value, _entity, (u, n) => u.DocumentLineType = n);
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

    public Guid? BOMId
    {
        get => _entity.BOMId;
        private set => SetProperty(_entity.BOMId, value, _entity, (u, n) => u.BOMId = n);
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

    public Document? Document
    {
        get => _entity.Document;
        set
        {
            SetProperty(_entity.Document, value, _entity, (u, n) => u.Document = n);
            DocumentId = value?.Id;
        }
    }

    private ProductModel? _product;
    public ProductModel? Product
    {
        get => _product;
        set
        {
            _product = value;
            // The wrapper field is set before SetProperty, so Product already returns the new
            // model when the notification is raised. The entity receives the unwrapped entity, and
            // the property name is passed explicitly.
            SetProperty(_entity.Product, value?.GetEntity(), _entity, (u, n) => u.Product = n, nameof(Product));
            ProductId = value?.Id;
            // Replaced from the product, or emptied when Product is set to null.
            ProductReference = value?.Reference ?? string.Empty;
            // Rebuild first, then sync. If the current UOM is not a unit of the new product, the
            // selection becomes null while UOM itself is kept.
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

    public BOM? BOM
    {
        get => _entity.BOM;
        set
        {
            SetProperty(_entity.BOM, value, _entity, (u, n) => u.BOM = n);
            BOMId = value?.Id;
        }
    }

    public UOM? UOM
    {
        get => _entity.UOM;
        set
        {
            SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n);
            UOMId = value?.Id;
            // Keeps the picker on the option for the new unit, or on none when the product lacks
            // it.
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

    /// <summary>
    /// Clears and rebuilds the list in place. The base unit comes first with ToBaseFactor 1, then
    /// each ProductUom in order, using its ToBaseFactor for both factors. This method does not
    /// reselect anything, so callers follow it with SyncSelectedUomOption.
    /// </summary>
    private void RefreshUomOptions()
    {
        try
        {
            UomOptions.Clear();
            // Past this check Product.UOM must be set; a null base unit throws while the first
            // option is built, and the finally block still notifies.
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
            // Raised on every path, so bound lists re-read even after only Clear has run.
            OnPropertyChanged(nameof(UomOptions));
            OnPropertyChanged(nameof(PurchaseUomOptions));
            OnPropertyChanged(nameof(SalesUomOptions));
        }
    }

    private bool _isSelected;
    /// <summary>Ticked in a selection list (not stored).</summary>
    public bool IsSelected
    {
        get => _isSelected;
        set => SetProperty(ref _isSelected, value);
    }

    public string Description
    {
        get => _entity.Description;
        set => SetProperty(_entity.Description, value, _entity, (u, n) => u.Description = n);
    }

    /// <summary>
    /// A reference made only of whitespace counts as absent.
    /// </summary>
    public bool HasProductReference => !string.IsNullOrWhiteSpace(ProductReference);
}
