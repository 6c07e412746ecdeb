/*
 * Backs a product edit window. It first loads the lookup lists (product types, units, egg
 * classifications, stock tracking types, packaging material types and warehouses), then either
 * prepares a blank product or loads one by id into the observable ProductModel that the view binds
 * to. Edits on that model pass through ProductModel_PropertyChanged, which derives the stock
 * tracking default, the lot requirements and the tab visibilities from the chosen product type. A
 * nesting counter lets whole-model swaps skip that logic. Relay commands open modal dialogs on
 * cloned entities to add, edit or remove child rows, while Save, Delete, Duplicate and the
 * First/Previous/Next/Last commands persist or reload through the product service. Lookups must be
 * filled before a product is loaded, because loading rebinds the model's references to the
 * instances held in those lists.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CloneExtensions;
using Microsoft.Extensions.Logging;
using Shared.Common.Common;
using Shared.Common.Disposables;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.Common.Validators;
using Shared.Client.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Shared.Wpf.GroupDescriptions;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Threading.Tasks;
using Backoffice.UI.Views;
using System;
using System.Collections.Generic;
using Shared.Ui.Enums;
using System.Linq;

namespace Backoffice.UI.ViewModels
{
    public partial class ProductDetailVM : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
    {
        #region Observable Properties

        /// <summary>
        /// The product being edited; every form field binds through it. Replacing it runs
        /// OnProductModelChanged and re-queries Save, Delete and Duplicate, whose availability
        /// depends on the model's IsChanged flag and Id.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        protected ProductModel productModel = new ProductModel();

        /// <summary>
        /// Owner for every modal dialog the commands open. It is read when each dialog is created,
        /// so it must be set before those commands run.
        /// </summary>
        public Window Window { get; set; }

        /// <summary>
        /// Signals that the window should close; raised by Cancel and by a failed InitializeAsync.
        /// </summary>
        public event Action RequestClose;

        [ObservableProperty]
        protected ObservableCollection<ProductType> productTypes = new ObservableCollection<ProductType>();

        [ObservableProperty]
        protected ObservableCollection<PackagingMaterialType> packagingMaterialTypes = new ObservableCollection<PackagingMaterialType>();

        [ObservableProperty]
        protected ObservableCollection<UOM> uoms = new ObservableCollection<UOM>();

        /// <summary>
        /// Default collection view over Uoms, grouped by category in the constructor.
        /// GetDefaultView returns the same view for the same collection, and the refreshes clear
        /// and refill Uoms rather than replace it, so the grouping persists across reloads.
        /// </summary>
        public ICollectionView UomsView => CollectionViewSource.GetDefaultView(Uoms);

        [ObservableProperty]
        protected ObservableCollection<EggDefect> eggDefects = new ObservableCollection<EggDefect>();

        [ObservableProperty]
        protected ObservableCollection<EggGrade> eggGrades = new ObservableCollection<EggGrade>();

        [ObservableProperty]
        protected ObservableCollection<EggSize> eggSizes = new ObservableCollection<EggSize>();

        [ObservableProperty]
        protected ObservableCollection<EggProductionSystem> eggProductionSystems = new ObservableCollection<EggProductionSystem>();

        [ObservableProperty]
        protected ObservableCollection<StockTrackingType> stockTrackingTypes = new ObservableCollection<StockTrackingType>();

        /// <summary>
        /// Row selected in the handling unit type grid; changing it re-queries whether the edit and
        /// remove commands can run.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditProductHandlingUnitTypeMappingCommand))]
        [NotifyCanExecuteChangedFor(nameof(RemoveProductHandlingUnitTypeMappingCommand))]
        protected ProductHandlingUnitTypeMappingModel selectedProductHandlingUnitTypeMapping;

        /// <summary>
        /// Each of the four egg visibility flags notifies ClassificationTabVisible, so the tab
        /// appears as soon as any one of them becomes Visible and hides once all of them are
        /// Collapsed.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ClassificationTabVisible))]
        protected Visibility eggDefectVisible = Visibility.Collapsed;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ClassificationTabVisible))]
        protected Visibility eggGradeVisible = Visibility.Collapsed;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ClassificationTabVisible))]
        protected Visibility eggSizeMappingsVisible = Visibility.Collapsed;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ClassificationTabVisible))]
        protected Visibility eggProductionSystemVisible = Visibility.Collapsed;

        /// <summary>
        /// Only RefreshVisibilities sets this, and only raw egg products make it Visible.
        /// </summary>
        [ObservableProperty]
        protected Visibility expirationDaysVisible = Visibility.Collapsed;

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditProductSupplierCommand))]
        [NotifyCanExecuteChangedFor(nameof(RemoveProductSupplierCommand))]
        protected ProductSupplierModel selectedProductSupplier;

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(RemoveProductUomCommand))]
        protected ProductUomModel selectedProductUom;

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditPackSpecProductCommand))]
        [NotifyCanExecuteChangedFor(nameof(RemovePackSpecProductCommand))]
        protected PackSpecProductModel selectedPackSpecProduct;

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditBOMCommand))]
        [NotifyCanExecuteChangedFor(nameof(RemoveBOMCommand))]
        protected BOMModel selectedBOM;

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditProductPackagingCommand))]
        [NotifyCanExecuteChangedFor(nameof(RemoveProductPackagingCommand))]
        protected ProductPackagingModel selectedProductPackaging;

        /// <summary>
        /// Egg sizes ticked for the product, held outside ProductModel. LoadProductAsync fills it
        /// from the product's mappings, and Save turns it back into ProductEggSizeMappings for
        /// graded and packaged egg types.
        /// </summary>
        [ObservableProperty]
        protected ObservableCollection<EggSize> selectedEggSizes = new ObservableCollection<EggSize>();

        #endregion

        #region Computed Properties

        /// <summary>
        /// These flags compare the current type, its lot type or the stock tracking type against
        /// fixed codes. They hold no state, so RefreshVisibilities raises PropertyChanged for each
        /// of them whenever those inputs may have changed.
        /// </summary>
        public bool CanChangeStockTrackingType => ProductModel.ProductType?.LotType?.Code == "custom";

        public bool IsLotPropertiesVisible => ProductModel.StockTrackingType?.Code == "lot";

        public bool IsLotPropertiesEnabled => ProductModel.ProductType?.LotType?.Code == "custom";

        public bool IsOperationalUomVisible => ProductModel.ProductType?.Code == "consumable";

        public bool IsPackagingMaterialTypeVisible => ProductModel.ProductType?.Code == "packingmaterial";

        public bool IsPackagedEgg => ProductModel.ProductType?.Code == "packagedegg";

        /// <summary>
        /// Increments a counter that makes ProductModel_PropertyChanged ignore events, and returns
        /// a handle whose Dispose decrements it. Nested scopes therefore stack: two open scopes
        /// give 2, and handling resumes only when both are disposed and the counter is back at 0.
        /// </summary>
        private IDisposable SuppressProductModelChanged()
        {
            _suppressProductModelChanged++;
            return new DisposableAction(() => _suppressProductModelChanged--);
        }

        /// <summary>
        /// Visible when at least one of the four egg classification fields is shown. For example, a
        /// graded egg product shows the production system, grade and size mappings, so the tab
        /// appears.
        /// </summary>
        public Visibility ClassificationTabVisible => EggProductionSystemVisible == Visibility.Visible || EggDefectVisible == Visibility.Visible || EggGradeVisible == Visibility.Visible || EggSizeMappingsVisible == Visibility.Visible
            ? Visibility.Visible
            : Visibility.Collapsed;

        /// <summary>
        /// Only packaged egg products make the BOM tab Visible.
        /// </summary>
        [ObservableProperty]
        protected Visibility bomTabVisible = Visibility.Collapsed;

        #endregion

        #region Private Fields

        private readonly IEggDefectService _eggDefectService;
        private readonly IEggGradeService _eggGradeService;
        private readonly IEggProductionSystemService _eggProductionSystemService;
        private readonly IEggSizeService _eggSizeService;
        private readonly ILocationService _locationService;
        private readonly ILogger<ProductDetailVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IPackagingMaterialTypeService _packagingMaterialTypeService;
        private readonly IProductService _productService;
        private readonly IProductTypeService _productTypeService;
        private readonly IStockTrackingTypeService _stockTrackingTypeService;
        private readonly IToastManager _toastManager;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly IUOMService _uomService;
        /// <summary>
        /// Created once per view model and reused by Validate on every save.
        /// </summary>
        private readonly ProductValidator _productValidator = new ProductValidator();
        /// <summary>
        /// Nesting depth of SuppressProductModelChanged scopes; any value above zero mutes
        /// ProductModel_PropertyChanged.
        /// </summary>
        private int _suppressProductModelChanged;

        /// <summary>
        /// Active locations that hold stock. OnProductModelChanged adds a stock setting row for
        /// each one the product lacks, so this list needs to be loaded before a product is
        /// assigned.
        /// </summary>
        protected List<Location> Warehouses { get; set; } = new List<Location>();

        #endregion

        #region Constructors

        /// <summary>
        /// Resolves its services through the service locator and groups the unit view by category.
        /// It then starts loading without awaiting, so the constructor returns at once and the
        /// lookups and product arrive later, with failures handled inside InitializeAsync. A null
        /// productId opens a blank product; any other value loads that product.
        /// </summary>
        public ProductDetailVM(Guid? productId = null)
        {
            _eggDefectService = ServiceLocator.GetRequiredService<IEggDefectService>();
            _eggGradeService = ServiceLocator.GetRequiredService<IEggGradeService>();
            _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
            _eggSizeService = ServiceLocator.GetRequiredService<IEggSizeService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _logger = ServiceLocator.GetRequiredService<ILogger<ProductDetailVM>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _packagingMaterialTypeService = ServiceLocator.GetRequiredService<IPackagingMaterialTypeService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
            _stockTrackingTypeService = ServiceLocator.GetRequiredService<IStockTrackingTypeService>();
            _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();

            UomsView.GroupDescriptions.Add(new EntityByIdGroupDescription<UOM, UOMCategory>(u => u.Category));

            // Async data loading initialization
            _ = InitializeAsync(productId);
        }

        /// <summary>
        /// Lookups load first because PrepareNewProduct picks its defaults from them and
        /// LoadProductAsync matches the product's references against them. Any exception, including
        /// a product id that no longer exists, is logged, shown in a dialog and ends in
        /// RequestClose, so errors from the fire-and-forget call in the constructor are reported
        /// here rather than lost.
        /// </summary>
        private async Task InitializeAsync(Guid? productId)
        {
            try
            {
                await RefreshDataAsync();

                // If edit mode detected, async loading of product
                if (!productId.HasValue)
                {
                    PrepareNewProduct();
                    return;
                }

                await LoadProductAsync(productId.Value);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao inicializar ProductDetailVM");
                _messageDialogService.Show(ex.Message, "", MessageDialogButton.OK, MessageDialogIcon.None);
                RequestClose?.Invoke();
            }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Starts all nine lookup loads together and completes when every one has finished. If any
        /// of them fails, the awaited WhenAll throws and InitializeAsync reports the error. Each
        /// loader writes a different collection, so they do not overwrite each other.
        /// </summary>
        protected async Task RefreshDataAsync()
        {
            await Task.WhenAll([
                RefreshEggDefects(),
                RefreshEggGrades(),
                RefreshEggSizes(),
                RefreshEggProductionSystems(),
                RefreshPackagingMaterialTypes(),
                RefreshProductTypes(),
                RefreshStockTrackingTypes(),
                RefreshUoms(),
                RefreshWarehouses()]);
        }

        protected async Task RefreshEggDefects()
        {
            // Both the fetch and the refill run inside the UI-thread delegate, because a bound
            // ObservableCollection has to be changed on the dispatcher thread. The selected
            // defect's id is read before Clear, and afterwards the model is pointed at the new
            // instance with that id. A selection whose id is no longer returned becomes null.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var eggDefects = await _eggDefectService.GetAllAsync();
                var selectedEggDefectId = ProductModel.EggDefect?.Id; // CRÍTICO: preservar ID antes

                EggDefects.Clear();

                foreach (var eggDefect in eggDefects)
                {
                    EggDefects.Add(eggDefect);
                }

                // Reatribuir da coleção populada
                ProductModel.EggDefect = selectedEggDefectId == null ? null : EggDefects.FirstOrDefault(x => x.Id == selectedEggDefectId);
            });
        }

        protected async Task RefreshEggGrades()
        {
            // Same refill-and-rebind pattern as egg defects, applied to the grade reference.
            // Setting EggGrade on the model can reach ProductModel_PropertyChanged and refresh the
            // visibilities.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var eggGrades = await _eggGradeService.GetAllAsync();
                var selectedEggGradeId = ProductModel.EggGrade?.Id; // CRÍTICO: preservar ID antes

                EggGrades.Clear();

                foreach (var eggGrade in eggGrades)
                {
                    EggGrades.Add(eggGrade);
                }

                // Reatribuir da coleção populada
                ProductModel.EggGrade = selectedEggGradeId == null ? null : EggGrades.FirstOrDefault(x => x.Id == selectedEggGradeId);
            });
        }

        protected async Task RefreshEggSizes()
        {
            // Refills the list without touching SelectedEggSizes, so any sizes already ticked keep
            // pointing at the instances from the previous load.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var eggSizes = await _eggSizeService.GetAllAsync();

                EggSizes.Clear();

                foreach (var eggSize in eggSizes)
                {
                    EggSizes.Add(eggSize);
                }
            });
        }

        protected async Task RefreshEggProductionSystems()
        {
            // Same refill-and-rebind pattern, applied to the production system reference.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();
                var selectedEggProductionSystemId = ProductModel.EggProductionSystem?.Id; // CRÍTICO: preservar ID antes

                EggProductionSystems.Clear();

                foreach (var eggProductionSystem in eggProductionSystems)
                {
                    EggProductionSystems.Add(eggProductionSystem);
                }

                // Reatribuir da coleção populada
                ProductModel.EggProductionSystem = selectedEggProductionSystemId == null ? null : EggProductionSystems.FirstOrDefault(x => x.Id == selectedEggProductionSystemId);
            });
        }

        protected async Task RefreshPackagingMaterialTypes()
        {
            // Here the service call and the sort by name run before switching to the UI thread;
            // only the collection update and the rebinding run there.
            var packagingMaterialTypes = await _packagingMaterialTypeService.GetAllAsync();
            packagingMaterialTypes = [.. packagingMaterialTypes.OrderBy(x => x.Name)];

            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                var selectedPackagingMaterialTypeId = ProductModel.PackagingMaterialType?.Id;
                PackagingMaterialTypes.Clear();

                foreach (var packagingMaterialType in packagingMaterialTypes)
                {
                    PackagingMaterialTypes.Add(packagingMaterialType);
                }

                ProductModel.PackagingMaterialType = selectedPackagingMaterialTypeId == null ? null : PackagingMaterialTypes.FirstOrDefault(x => x.Id == selectedPackagingMaterialTypeId);
            });
        }

        protected async Task RefreshProductTypes()
        {
            // Loads the types with their LotType included, which the lot-related flags and
            // SetLotType read. Rebinding ProductType to the new instance can raise the ProductType
            // case in ProductModel_PropertyChanged unless suppressed, and that case resets the
            // stock tracking type to the default for the lot type.
            var productTypes = await _productTypeService.GetAllAsync(["LotType"]);

            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                var selectedProductTypeId = ProductModel.ProductType?.Id;
                ProductTypes.Clear();

                foreach (var productType in productTypes)
                {
                    ProductTypes.Add(productType);
                }

                ProductModel.ProductType = selectedProductTypeId == null ? null : ProductTypes.FirstOrDefault(x => x.Id == selectedProductTypeId);
            });
        }

        protected async Task RefreshStockTrackingTypes()
        {
            // Unlike the other loaders, this one reassigns only when a type was selected, so a
            // model with no stock tracking type is left untouched. A selected id that is missing
            // from the new list still becomes null through FirstOrDefault.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var stockTrackingTypes = await _stockTrackingTypeService.GetAllAsync();
                var selectedStockTrackingTypeId = ProductModel.StockTrackingType?.Id; // CRÍTICO: preservar ID antes

                StockTrackingTypes.Clear();

                foreach (var stockTrackingType in stockTrackingTypes)
                {
                    StockTrackingTypes.Add(stockTrackingType);
                }

                // Reatribuir da coleção populada
                if (selectedStockTrackingTypeId.HasValue)
                {
                    ProductModel.StockTrackingType = StockTrackingTypes.FirstOrDefault(x => x.Id == selectedStockTrackingTypeId);
                }
            });
        }

        protected async Task RefreshUoms()
        {
            // Loads only active simple units, with their Category included because the grouping in
            // UomsView needs it. Derivative units are offered separately, through
            // SearchProductUoms.
            var filter = new UomFilter
            {
                IsActive = true,
                UomType = UomType.Simple
            };

            var uoms = await _uomService.GetAllAsync(null, filter, ["Category"]);

            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                var selectedUomId = ProductModel.UOM?.Id; // CRÍTICO: preservar ID antes
                Uoms.Clear();

                foreach (var uom in uoms)
                {
                    Uoms.Add(uom);
                }

                // Reatribuir da coleção populada
                ProductModel.UOM = selectedUomId == null ? null : Uoms.FirstOrDefault(x => x.Id == selectedUomId);

                // Rebuilds the grouped view after the refill so the category groups match the new
                // items.
                UomsView.Refresh();
            });
        }

        protected async Task RefreshWarehouses()
        {
            // Active locations flagged as holding stock. OnProductModelChanged adds a default
            // stock row for each of them.
            var filter = new LocationFilter
            {
                HasStock = true,
                IsActive = true
            };

            var warehouses = await _locationService.GetAllAsync(null, filter);

            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                // Replaces the list reference on the UI thread rather than refilling it.
                // OnProductModelChanged reads it when the next product is assigned.
                Warehouses = warehouses;
            });
        }

        /// <summary>
        /// Resets the form to a blank product that is active, purchasable and not sellable. Its
        /// unit, grade and production system default to the first loaded item of each list, or to
        /// null if that list is empty. The ticked egg sizes are cleared first.
        /// </summary>
        protected void PrepareNewProduct()
        {
            SelectedEggSizes.Clear();
            ProductModel = new ProductModel
            {
                IsActive = true,
                UOM = Uoms.FirstOrDefault(),
                EggGrade = EggGrades.FirstOrDefault(),
                EggProductionSystem = EggProductionSystems.FirstOrDefault(),
                CanBePurchased = true,
                CanBeSold = false,
            };

            // ProductType is set after the model is assigned, when OnProductModelChanged has
            // already attached the change handler. This lets the ProductType case run and pick the
            // default stock tracking type, lot requirements and visibilities. Set inside the
            // initializer, it would bypass the handler.
            ProductModel.ProductType = ProductTypes.FirstOrDefault();

            // Productos novos sempre começam com IsChanged=false
            ProductModel.IsChanged = false;
        }

        /// <summary>
        /// Turns the current product into an unsaved copy. The product and each child row reset
        /// below lose their Id, so a later save inserts them as new records. The reference is
        /// blanked, since a kept reference would match the original product in ValidateDatabase,
        /// and the name gets a copy suffix.
        /// </summary>
        protected void DuplicateProduct()
        {
            var product = ProductModel.GetEntity();
            product.Id = null;
            product.Reference = string.Empty;
            product.Name = $"{product.Name} (copia)";

            // BOMs need both their own ids and their lines' ids cleared, as do packagings and
            // their lines further down.
            foreach (var productSupplier in product.BOMs ?? [])
            {
                productSupplier.Id = null;

                foreach (var productSupplierLine in productSupplier.Lines ?? [])
                {
                    productSupplierLine.Id = null;
                }
            }

            foreach (var productSupplier in product.ProductSuppliers ?? [])
            {
                productSupplier.Id = null;
            }

            foreach (var productUom in product.ProductUoms ?? [])
            {
                productUom.Id = null;
            }

            foreach (var phutMapping in product.ProductHandlingUnitTypeMappings ?? [])
            {
                phutMapping.Id = null;
            }

            foreach (var packSpecProduct in product.PackSpecProducts ?? [])
            {
                packSpecProduct.Id = null;
            }

            foreach (var packaging in product.ProductPackagings ?? [])
            {
                packaging.Id = null;
                foreach (var packagingLine in packaging.ProductPackagingLines ?? [])
                {
                    packagingLine.Id = null;
                }
            }

            // The swap runs under suppression, so any model events raised while
            // OnProductModelChanged attaches the handler and adds warehouse rows skip the
            // ProductType branch and keep the copied stock tracking type. SelectedEggSizes is left
            // as is, so the copy keeps the original's ticked sizes. With Id now null, Duplicate
            // and Delete are unavailable until the copy is saved.
            using (SuppressProductModelChanged())
            {
                ProductModel = new ProductModel(product);
            }

            // Cleared after the suppression scope closes. If the model reports this change, the
            // IsChanged case re-queries Save; either way the copy starts unchanged, so Save stays
            // disabled until an edit marks it changed.
            ProductModel.IsChanged = false;
        }

        /// <summary>
        /// Fetches the product with ProductUtil.EditIncludes and throws when it does not exist.
        /// Each reference bound to a selector is swapped for the matching instance from the lookup
        /// lists, or, for the purchase, sales and operational units, from the model's
        /// AvailableUoms. The selected value is then the same object the selector lists; an id
        /// absent from its list leaves the reference null.
        /// </summary>
        protected async Task LoadProductAsync(Guid productId)
        {
            var product = await _productService.FindByIdAsync(productId, ProductUtil.EditIncludes) ?? throw new Exception("Produto não encontrado");

            var productModel = new ProductModel(product);

            if (productModel.DefaultPurchaseUOM != null)
            {
                productModel.DefaultPurchaseUOM = productModel.AvailableUoms.FirstOrDefault(u => u.Id == productModel.DefaultPurchaseUOM.Id);
            }
            if (productModel.DefaultSalesUOM != null)
            {
                productModel.DefaultSalesUOM = productModel.AvailableUoms.FirstOrDefault(u => u.Id == productModel.DefaultSalesUOM.Id);
            }

            if (productModel.OperationalUOMId != null)
            {
                productModel.OperationalUOM = productModel.AvailableUoms.FirstOrDefault(x => x.Id == productModel.OperationalUOMId);
            }

            if (productModel.EggProductionSystemId != null)
            {
                productModel.EggProductionSystem = EggProductionSystems.FirstOrDefault(x => x.Id == productModel.EggProductionSystemId);
            }

            if (productModel.EggDefectId != null)
            {
                productModel.EggDefect = EggDefects.FirstOrDefault(x => x.Id == productModel.EggDefectId);
            }

            if (productModel.EggGradeId != null)
            {
                productModel.EggGrade = EggGrades.FirstOrDefault(x => x.Id == productModel.EggGradeId);
            }

            if (productModel.StockTrackingTypeId != null)
            {
                productModel.StockTrackingType = StockTrackingTypes.FirstOrDefault(x => x.Id == productModel.StockTrackingTypeId);
            }

            if (productModel.UOMId != null)
            {
                productModel.UOM = Uoms.FirstOrDefault(x => x.Id == productModel.UOMId);
            }

            if (productModel.PackagingMaterialTypeId != null)
            {
                productModel.PackagingMaterialType = PackagingMaterialTypes.FirstOrDefault(x => x.Id == productModel.PackagingMaterialTypeId);
            }

            // Preencher SelectedEggSizes com os tamanhos associados ao produto
            SelectedEggSizes.Clear();
            // Only mappings whose EggSizeId matches a loaded size are ticked; all other mappings
            // are skipped silently.
            foreach (var productEggSizeMapping in product.ProductEggSizeMappings ?? [])
            {
                if (productEggSizeMapping.EggSizeId.HasValue)
                {
                    var eggSize = EggSizes.FirstOrDefault(es => es.Id == productEggSizeMapping.EggSizeId);
                    if (eggSize != null)
                    {
                        SelectedEggSizes.Add(eggSize);
                    }
                }
            }

            // Cleared before assignment, while no handler is attached, so the rebinding above does
            // not leave the model flagged as changed when it reaches the form.
            productModel.IsChanged = false;

            // Suppressed so that any model events raised while OnProductModelChanged attaches the
            // handler and adds warehouse rows skip the ProductType branch. That branch would
            // otherwise replace the stored stock tracking type with a default.
            using (SuppressProductModelChanged())
            {
                ProductModel = productModel;
            }
            // Evita que o SaveCommand seja habilitado apenas pelo carregamento/radiografia do produto.
            ProductModel.IsChanged = false;
        }

        /// <summary>
        /// Reacts to edits on the current model. IsChanged re-queries Save. A new ProductType picks
        /// a default stock tracking type and then derives the lot requirements and visibilities. A
        /// new StockTrackingType re-derives those too. A new EggGrade only refreshes the
        /// visibilities, because the defect field depends on the grade. All other properties are
        /// ignored.
        /// </summary>
        private void ProductModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_suppressProductModelChanged > 0)
            {
                return;
            }

            switch (e.PropertyName)
            {
                case nameof(ProductModel.IsChanged):
                    SaveCommand.NotifyCanExecuteChanged();
                    break;

                // Any type whose lot type code is not custom, including a type with no lot type or
                // no type at all, preselects lot tracking, or null if no tracking type has that
                // code. A custom lot type preselects quantity. Setting StockTrackingType here can
                // re-enter this handler through the StockTrackingType case, so SetLotType and
                // RefreshVisibilities may run twice for one type change.
                case nameof(ProductModel.ProductType):
                    {
                        // Definir StockTrackingType baseado no ProductType.LotType.Code
                        if (ProductModel.ProductType?.LotType?.Code != "custom")
                        {
                            // Pré-seleciona lot se disponível
                            ProductModel.StockTrackingType = StockTrackingTypes.FirstOrDefault(s => s.Code == "lot");
                        }
                        else
                        {
                            // Para custom continua a usar pré-seleção de quantity
                            ProductModel.StockTrackingType = StockTrackingTypes.FirstOrDefault(s => s.Code == "quantity");
                        }

                        SetLotType();
                        RefreshVisibilities();
                        break;
                    }

                case nameof(ProductModel.StockTrackingType):
                    SetLotType();
                    RefreshVisibilities();
                    break;

                case nameof(ProductModel.EggGrade):
                    RefreshVisibilities();
                    break;
            }
        }

        /// <summary>
        /// Copies the five lot field requirements from the product type's lot type. When there is
        /// no lot type, or its code is custom, it sets all five to None instead.
        /// IsLotPropertiesEnabled is true only in that custom case.
        /// </summary>
        protected void SetLotType()
        {
            var lotType = ProductModel.ProductType?.LotType;

            if (lotType == null || lotType.Code == "custom")
            {
                ProductModel.EggProductionSystemRequirement = PropertyRequirement.None;
                ProductModel.EggProducerCodeRequirement = PropertyRequirement.None;
                ProductModel.LayDateRequirement = PropertyRequirement.None;
                ProductModel.ProductionDateRequirement = PropertyRequirement.None;
                ProductModel.BestBeforeDateRequirement = PropertyRequirement.None;
                return;
            }

            if (lotType.Code != "custom")
            {
                ProductModel.EggProductionSystemRequirement = lotType.EggProductionSystemRequirement;
                ProductModel.EggProducerCodeRequirement = lotType.EggProducerCodeRequirement;
                ProductModel.LayDateRequirement = lotType.LayDateRequirement;
                ProductModel.ProductionDateRequirement = lotType.ProductionDateRequirement;
                ProductModel.BestBeforeDateRequirement = lotType.BestBeforeDateRequirement;
            }
        }

        /// <summary>
        /// Raises change notifications for the six computed flags, then collapses every visibility
        /// field and re-opens them by product type code; with no type, everything stays collapsed.
        /// For example, rawegg with grade code B shows the production system, grade, defect and
        /// expiration days, while any other grade hides the defect. gradedegg shows size mappings
        /// instead of the defect and expiration days. packagedegg shows the same fields as
        /// gradedegg plus the BOM tab.
        /// </summary>
        protected void RefreshVisibilities()
        {
            OnPropertyChanged(nameof(CanChangeStockTrackingType));
            OnPropertyChanged(nameof(IsLotPropertiesVisible));
            OnPropertyChanged(nameof(IsLotPropertiesEnabled));
            OnPropertyChanged(nameof(IsOperationalUomVisible));
            OnPropertyChanged(nameof(IsPackagingMaterialTypeVisible));
            OnPropertyChanged(nameof(IsPackagedEgg));

            EggDefectVisible = Visibility.Collapsed;
            EggGradeVisible = Visibility.Collapsed;
            EggSizeMappingsVisible = Visibility.Collapsed;
            EggProductionSystemVisible = Visibility.Collapsed;
            ExpirationDaysVisible = Visibility.Collapsed;
            BomTabVisible = Visibility.Collapsed;

            if (ProductModel.ProductType is null) return;
            if (ProductModel.ProductType.Code == "rawegg")
            {
                EggProductionSystemVisible = Visibility.Visible;
                EggGradeVisible = Visibility.Visible;
                // The defect applies only to grade B raw eggs, which is why the EggGrade case of
                // the change handler calls this method.
                EggDefectVisible = ProductModel.EggGrade?.Code == "B" ? Visibility.Visible : Visibility.Collapsed;
                ExpirationDaysVisible = Visibility.Visible;
            }
            else if (ProductModel.ProductType.Code == "gradedegg")
            {
                EggProductionSystemVisible = Visibility.Visible;
                EggGradeVisible = Visibility.Visible;
                EggSizeMappingsVisible = Visibility.Visible;
            }

            if (ProductModel.ProductType.Code == "packagedegg")
            {
                EggProductionSystemVisible = Visibility.Visible;
                EggGradeVisible = Visibility.Visible;
                EggSizeMappingsVisible = Visibility.Visible;
                BomTabVisible = Visibility.Visible;
            }
        }

        /// <summary>
        /// Opens the supplier dialog modally for the current product, passing the row to edit or
        /// null for a new one. It returns null when the dialog is cancelled or gives no result, so
        /// callers treat null as no change.
        /// </summary>
        protected ProductSupplier ShowProductSupplierDetailWindow(ProductSupplier productSupplier = null)
        {
            var dialog = new ProductSupplierDetailDialog(ProductModel.GetEntity(), productSupplier)
            {
                Owner = Window,
            };

            if (dialog.ShowDialog() != true || dialog.Result == null)
            {
                return null;
            }

            return dialog.Result;
        }

        #endregion

        #region Commands

        [RelayCommand]
        protected void AddProductSupplier()
        {
            var productSupplier = ShowProductSupplierDetailWindow();

            if (productSupplier == null)
            {
                return;
            }

            var productSupplierModel = new ProductSupplierModel(productSupplier);
            ProductModel.ProductSuppliers.Add(productSupplierModel);
            SelectedProductSupplier = productSupplierModel;
        }

        [RelayCommand]
        protected void ProductSupplierGridDoubleClick()
        {
            EditProductSupplier();
        }

        [RelayCommand(CanExecute = nameof(CanEditProductSupplier))]
        protected void EditProductSupplier()
        {
            if (SelectedProductSupplier == null)
            {
                return;
            }

            var entity = SelectedProductSupplier.GetEntity();
            var editedSupplier = ShowProductSupplierDetailWindow(entity.GetClone());

            if (editedSupplier == null)
            {
                return;
            }

            var index = ProductModel.ProductSuppliers.IndexOf(SelectedProductSupplier);
            if (index != -1)
            {
                ProductModel.ProductSuppliers[index] = new ProductSupplierModel(editedSupplier);
            }
        }

        protected bool CanEditProductSupplier()
        {
            if (SelectedProductSupplier == null) return false;
            return true;
        }

        [RelayCommand(CanExecute = nameof(CanRemoveProductSupplier))]
        protected void RemoveProductSupplier()
        {
            if (SelectedProductSupplier == null)
            {
                return;
            }

            var index = ProductModel.ProductSuppliers.IndexOf(SelectedProductSupplier);

            ProductModel.ProductSuppliers.Remove(SelectedProductSupplier);

            if (ProductModel.ProductSuppliers.Count > 0)
            {
                SelectedProductSupplier = ProductModel.ProductSuppliers[Math.Min(index, ProductModel.ProductSuppliers.Count - 1)];
            }
            else
            {
                SelectedProductSupplier = null;
            }
        }

        private bool CanRemoveProductSupplier()
        {
            return SelectedProductSupplier != null;
        }

        [RelayCommand]
        private void SupplierSearch()
        {
            if (SelectedProductSupplier == null)
            {
                return;
            }

            var filter = new SupplierFilter() { IsActive = true };

            if (ProductModel.ProductType != null)
            {
                filter.ProductTypeIds = [ProductModel.ProductType.Id!.Value];
            }

            var supplierDialog = new SupplierSearchWindow(filter, null, false)
            {
                Owner = Window,
            };

            bool? dialogResult = supplierDialog.ShowDialog();

            if (dialogResult == null || supplierDialog.Result == null)
            {
                return;
            }

            SelectedProductSupplier.Supplier = supplierDialog.Result;
        }

        [RelayCommand]
        protected void SearchProductUoms()
        {
            var filter = new UomFilter()
            {
                IsActive = true,
                UomType = UomType.Derivative,
                ExcludedIds = [.. ProductModel.ProductUoms.Select(pu => pu.UOM.Id!.Value)],
            };

            var includes = new string[] { "BaseUom" };
            var dialog = new ProductUomMultiSelectWindow(filter, includes)
            {
                Owner = Window,
            };

            bool? dialogResult = dialog.ShowDialog();

            if (dialogResult != true || dialog.Result == null)
            {
                return;
            }

            foreach (var uom in dialog.Result)
            {
                var productUom = new ProductUom
                {
                    UOMId = uom.Id,
                    UOM = uom,
                    ProductId = ProductModel.Id,
                };
                ProductModel.ProductUoms.Add(new ProductUomModel(productUom));
            }
        }

        [RelayCommand(CanExecute = nameof(CanRemoveProductUom))]
        protected void RemoveProductUom()
        {
            if (SelectedProductUom == null)
            {
                return;
            }

            ProductModel.ProductUoms.Remove(SelectedProductUom);
        }

        protected bool CanRemoveProductUom()
        {
            return SelectedProductUom != null;
        }

        [RelayCommand]
        protected void AddBOM()
        {
            var dialog = new BOMDetailDialog(null)
            {
                Owner = Window,
            };

            if (dialog.ShowDialog() != true || dialog.Result == null)
            {
                return;
            }

            ProductModel.BOMs.Add(new BOMModel(dialog.Result));
        }

        [RelayCommand]
        protected void BOMGridDoubleClick()
        {
            EditBOM();
        }

        [RelayCommand(CanExecute = nameof(CanEditBOM))]
        protected void EditBOM()
        {
            if (SelectedBOM == null)
            {
                return;
            }

            var dialog = new BOMDetailDialog(SelectedBOM.GetEntity().GetClone())
            {
                Owner = Window,
            };

            if (dialog.ShowDialog() != true || dialog.Result == null)
            {
                return;
            }

            var index = ProductModel.BOMs.IndexOf(SelectedBOM);
            if (index != -1)
            {
                ProductModel.BOMs[index] = new BOMModel(dialog.Result);
            }
        }

        protected bool CanEditBOM()
        {
            return SelectedBOM != null;
        }

        [RelayCommand(CanExecute = nameof(CanRemoveBOM))]
        protected async Task RemoveBOM()
        {
            if (SelectedBOM == null)
            {
                return;
            }

            ProductModel.BOMs.Remove(SelectedBOM);
            await Task.CompletedTask;
        }

        protected bool CanRemoveBOM()
        {
            return SelectedBOM != null;
        }

        /// <summary>
        /// Gives the packaging dialog the units currently attached to the product through
        /// ProductUoms, so units added in SearchProductUoms but not yet saved are offered too.
        /// Returns null on cancel.
        /// </summary>
        private ProductPackaging ShowProductPackagingDetailDialog(ProductPackaging productPackaging = null)
        {
            var dialog = new ProductPackagingDetailDialog([.. ProductModel.ProductUoms.Select(pu => pu.UOM)], productPackaging)
            {
                Owner = Window,
            };

            if (dialog.ShowDialog() != true || dialog.Result == null)
            {
                return null;
            }

            return dialog.Result;
        }

        [RelayCommand]
        protected async Task AddProductPackaging()
        {
            var productPackaging = ShowProductPackagingDetailDialog();

            if (productPackaging == null)
            {
                return;
            }

            ProductModel.ProductPackagings.Add(new ProductPackagingModel(productPackaging));
            await Task.CompletedTask;
        }

        [RelayCommand]
        protected async Task ProductPackagingGridDoubleClick()
        {
            await EditProductPackaging();
        }

        [RelayCommand(CanExecute = nameof(CanEditProductPackaging))]
        protected async Task EditProductPackaging()
        {
            if (SelectedProductPackaging is null)
            {
                return;
            }

            var clone = SelectedProductPackaging.GetEntity().GetClone();
            var productPackaging = ShowProductPackagingDetailDialog(clone);

            if (productPackaging == null)
            {
                return;
            }

            var index = ProductModel.ProductPackagings.IndexOf(SelectedProductPackaging);
            if (index != -1)
            {
                ProductModel.ProductPackagings[index] = new ProductPackagingModel(productPackaging);
            }
            await Task.CompletedTask;
        }

        protected bool CanEditProductPackaging()
        {
            return SelectedProductPackaging != null;
        }

        [RelayCommand(CanExecute = nameof(CanRemoveProductPackaging))]
        protected async Task RemoveProductPackaging()
        {
            if (SelectedProductPackaging == null)
            {
                return;
            }

            ProductModel.ProductPackagings.Remove(SelectedProductPackaging);
            await Task.CompletedTask;
        }

        protected bool CanRemoveProductPackaging()
        {
            return SelectedProductPackaging != null;
        }

        [RelayCommand]
        protected async Task HandlingGridDoubleClick()
        {
            await EditProductHandlingUnitTypeMapping();
        }

        [RelayCommand]
        protected async Task AddProductHandlingUnitTypeMapping()
        {
            var dialog = new ProductHandlingUnitTypeMappingDetailDialog(null)
            {
                Owner = Window,
            };

            if (dialog.ShowDialog() != true || dialog.Result == null)
            {
                return;
            }

            ProductModel.ProductHandlingUnitTypeMappings.Add(new ProductHandlingUnitTypeMappingModel(dialog.Result));
            await Task.CompletedTask;
        }

        [RelayCommand(CanExecute = nameof(CanEditProductHandlingUnitTypeMapping))]
        protected async Task EditProductHandlingUnitTypeMapping()
        {
            if (SelectedProductHandlingUnitTypeMapping == null)
            {
                return;
            }

            var dialog = new ProductHandlingUnitTypeMappingDetailDialog(SelectedProductHandlingUnitTypeMapping.GetEntity().GetClone())
            {
                Owner = Window,
            };

            if (dialog.ShowDialog() != true || dialog.Result == null)
            {
                return;
            }

            var index = ProductModel.ProductHandlingUnitTypeMappings.IndexOf(SelectedProductHandlingUnitTypeMapping);
            if (index != -1)
            {
                ProductModel.ProductHandlingUnitTypeMappings[index] = new ProductHandlingUnitTypeMappingModel(dialog.Result);
            }
            await Task.CompletedTask;
        }

        protected bool CanEditProductHandlingUnitTypeMapping()
        {
            return SelectedProductHandlingUnitTypeMapping != null;
        }

        [RelayCommand(CanExecute = nameof(CanRemoveProductHandlingUnitTypeMapping))]
        protected async Task RemoveProductHandlingUnitTypeMapping()
        {
            if (SelectedProductHandlingUnitTypeMapping == null)
            {
                return;
            }

            ProductModel.ProductHandlingUnitTypeMappings.Remove(SelectedProductHandlingUnitTypeMapping);
            await Task.CompletedTask;
        }

        protected bool CanRemoveProductHandlingUnitTypeMapping()
        {
            return SelectedProductHandlingUnitTypeMapping != null;
        }

        [RelayCommand]
        protected async Task AddPackSpecProduct()
        {
            var dialog = new PackSpecProductDetailDialog([.. ProductModel.AvailableUoms], null)
            {
                Owner = Window,
            };

            if (dialog.ShowDialog() != true || dialog.Result == null)
            {
                return;
            }

            ProductModel.PackSpecProducts.Add(new PackSpecProductModel(dialog.Result));
            await Task.CompletedTask;
        }

        [RelayCommand(CanExecute = nameof(CanEditPackSpecProduct))]
        protected async Task EditPackSpecProduct()
        {
            if (SelectedPackSpecProduct == null)
            {
                return;
            }

            var clone = SelectedPackSpecProduct.GetEntity().GetClone();

            var dialog = new PackSpecProductDetailDialog([.. ProductModel.AvailableUoms], clone)
            {
                Owner = Window,
            };

            if (dialog.ShowDialog() != true || dialog.Result == null)
            {
                return;
            }

            var index = ProductModel.PackSpecProducts.IndexOf(SelectedPackSpecProduct);
            if (index != -1)
            {
                ProductModel.PackSpecProducts[index] = new PackSpecProductModel(dialog.Result);
            }
            await Task.CompletedTask;
        }

        protected bool CanEditPackSpecProduct()
        {
            return SelectedPackSpecProduct != null;
        }

        [RelayCommand(CanExecute = nameof(CanRemovePackSpecProduct))]
        protected async Task RemovePackSpecProduct()
        {
            if (SelectedPackSpecProduct == null)
            {
                return;
            }

            ProductModel.PackSpecProducts.Remove(SelectedPackSpecProduct);
            await Task.CompletedTask;
        }

        protected bool CanRemovePackSpecProduct()
        {
            return SelectedPackSpecProduct != null;
        }

        #endregion

        #region Validation

        /// <summary>
        /// Runs the product validator and, on failure, shows its Reason in an error dialog.
        /// Returning false makes Save stop before any database call.
        /// </summary>
        protected bool Validate(Product product)
        {
            var result = _productValidator.Validate(product);
            if (!result.IsValid)
            {
                _messageDialogService.ShowError(result.Reason, "Erro Validação");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rejects a reference already used by another product. A match with the same Id is the
        /// product itself and passes, while a new product, whose Id is null, fails on any existing
        /// match.
        /// </summary>
        public async Task<bool> ValidateDatabase(Product product)
        {
            var existingProduct = await _productService.FindByReferenceAsync(product.Reference);
            if (existingProduct != null && existingProduct.Id != product.Id)
            {
                _messageDialogService.Show("Referencia já existe", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            return true;
        }

        #endregion

        #region Main Commands

        /// <summary>
        /// Drops supplier rows without a supplier and builds the entity. For graded and packaged
        /// egg types it rewrites the egg size mappings. It then validates in memory and against
        /// stored references, saves, and reloads the saved product by its returned id, so the form
        /// shows stored values and a clear IsChanged. The success message is chosen before saving,
        /// while a null Id still means a new record.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanSave))]
        public async Task Save()
        {
            // Walks backwards so RemoveAt does not shift rows still to be checked. With rows 0, 1
            // and 2 where row 1 is empty, i runs 2, 1, 0 and removes row 1 without skipping the
            // row that moves into its place. Rows removed here stay removed even if validation
            // then fails.
            for (var i = ProductModel.ProductSuppliers.Count - 1; i >= 0; i--)
            {
                if (ProductModel.ProductSuppliers[i].Supplier == null)
                {
                    ProductModel.ProductSuppliers.RemoveAt(i);
                }
            }

            var product = ProductModel.GetEntity();

            // For other types, the entity's mappings are left as GetEntity produced them. For
            // these two types, SelectedEggSizes replaces them entirely, so clearing every tick
            // saves an empty list.
            if (product.ProductType.Code == "packagedegg" || product.ProductType.Code == "gradedegg")
            {
                product.ProductEggSizeMappings = SelectedEggSizes.Select(es => new ProductEggSizeMapping
                {
                    ProductId = product.Id,
                    EggSizeId = es.Id
                }).ToList();
            }

            if (!Validate(product)) return;
            if (!await ValidateDatabase(product)) return;

            var message = product.Id == null ? "Registo Criado!" : "Registo Atualizado!";

            try
            {
                var id = await _productService.SaveAsync(product);
                await LoadProductAsync(id);
                _toastManager.Show(message, "Successo", "WindowArea");
            }
            catch (Exception e)
            {
                // Collects the message of the exception and of each inner exception, one per line,
                // since the outer message alone may not show the cause. The model is left as it
                // was before the save.
                var error = new System.Text.StringBuilder();
                while (e != null)
                {
                    error.AppendLine(e.Message);
                    e = e.InnerException;
                }

                _messageDialogService.ShowError("Erro: " + error, "Erro");
            }
        }

        /// <summary>
        /// Save is available only while the model reports unsaved changes. The IsChanged case of
        /// the change handler and every ProductModel replacement re-query it.
        /// </summary>
        private bool CanSave()
        {
            return ProductModel.IsChanged;
        }

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke();
        }

        [RelayCommand]
        private void New()
        {
            PrepareNewProduct();
        }

        /// <summary>
        /// Duplicate and Delete need a saved product, that is, one with a non-null Id.
        /// </summary>
        private bool CanDuplicate() => ProductModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
            DuplicateProduct();
        }

        private bool CanDelete() => ProductModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            if (_messageDialogService.Show("Tem a certeza que quer apagar este produto?", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Question) != MessageDialogResult.OK)
            {
                return;
            }

            try
            {
                await _productService.DeleteAsync(ProductModel.GetEntity());
                PrepareNewProduct();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show("Erro ao apagar produto: " + ex.Message, "Apagar Produto", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        [RelayCommand]
        private async Task First()
        {
            var product = await _productService.GetFirstAsync();
            if (product == null || product.Id == ProductModel.Id) return;

            await LoadProductAsync(product.Id!.Value);
        }

        [RelayCommand]
        private async Task Next()
        {
            if (!ProductModel.Id.HasValue) return;

            var product = await _productService.GetNextAsync(ProductModel.Id.Value);
            if (product == null || product.Id == ProductModel.Id) return;

            await LoadProductAsync(product.Id!.Value);
        }

        [RelayCommand]
        private async Task Previous()
        {
            if (!ProductModel.Id.HasValue) return;

            var product = await _productService.GetPreviousAsync(ProductModel.Id.Value);
            if (product == null || product.Id == ProductModel.Id) return;

            await LoadProductAsync(product.Id!.Value);
        }

        [RelayCommand]
        private async Task Last()
        {
            var product = await _productService.GetLastAsync();
            if (product == null || product.Id == ProductModel.Id) return;

            await LoadProductAsync(product.Id!.Value);
        }

        #endregion

        // Região Model/ViewModel no VS:
        #region Model / ViewModel

        /// <summary>
        /// Chamado automaticamente pelo CommunityToolkit.Mvvm quando ProductModel muda.
        /// Gerencia PropertyChanged handlers e inicializa o array de lojas.
        /// </summary>
        partial void OnProductModelChanged(ProductModel oldValue, ProductModel newValue)
        {
            // Remove handler antigo
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= ProductModel_PropertyChanged;
                // The replaced model is disposed here, so a model assigned to ProductModel is
                // disposed by this view model when it is replaced and must not be used afterwards.
                oldValue?.Dispose();
            }

            // Adiciona handler novo
            if (newValue != null)
            {
                // Attaching here is what lets later edits reach ProductModel_PropertyChanged. The
                // initial model from the field initializer never passes through this method, so it
                // is not wired until the first assignment.
                newValue.PropertyChanged += ProductModel_PropertyChanged;
            }

            // Adds a stock setting with a zero minimum for each loaded warehouse the product
            // lacks, matched by LocationId. For example, a product with settings for one of three
            // warehouses gains two rows. It reads ProductModel, which already holds newValue at
            // this point.
            var existingIds = ProductModel.ProductLocationStockSettings.Select(s => s.LocationId).ToHashSet();
            foreach (var w in Warehouses.Where(w => !existingIds.Contains(w.Id)))
            {
                ProductModel.ProductLocationStockSettings.Add(new ProductLocationStockSettingModel
                {
                    Location = w,
                    MinimumStock = 0m
                });
            }

            // Alinha visibilidades com o produto recebido (ex.: abrir modo edição)
            RefreshVisibilities();
        }

        #endregion
    }
}
