/*
 * Drives the dialog for editing one packing-material entry of a packaging level. The constructor
 * gets its services, wraps a new or an existing material in a model synchronously, then loads
 * product types and units of measure in the background. The two product-search commands open a
 * modal search limited to the product type with code "packingmaterial", reload the chosen product,
 * and set the matching unit on either the main or the separator side. The view listens to
 * RequestClose: Cancel raises it with false and no entity, and Save raises it with true and the
 * entity built from the model.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class PackSpecMaterialDetailVM : ObservableObject
    {
        #region Services

        private readonly IUOMService _uomService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IProductTypeService _productTypeService;
        private readonly IUIThreadHelper _uiThreadHelper;
        #endregion

        #region Fields

        [ObservableProperty]
        private PackSpecMaterialModel? _packSpecMaterialModel;

        #endregion

        #region Comands

        public event Action<bool, PackSpecMaterial?>? RequestClose;

        public Window? Window { get; set; }

        #endregion

        #region Ctor

        public PackSpecMaterialDetailVM(PackSpecLevel packSpecLevel, PackSpecMaterial? packSpecMaterial = null)
        {
            _uomService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IUOMService>();
            _messageDialogService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IProductService>();
            _productTypeService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IProductTypeService>();
            _uiThreadHelper = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // The returned task is not awaited, so the constructor returns at once. The model is
            // still assigned before InitializeAsync first awaits, so bindings see it straight
            // away, and the unit list fills in later.
            InitializeAsync(packSpecLevel, packSpecMaterial);
        }

        private async Task InitializeAsync(PackSpecLevel packSpecLevel, PackSpecMaterial? packSpecMaterial)
        {
            try
            {
                if (packSpecMaterial == null)
                {
                    PrepareNewPackSpecMaterial(packSpecLevel);
                }
                else
                {
                    LoadPackSpecMaterial(packSpecLevel, packSpecMaterial);
                }

                // Runs after the model is assigned because RefreshUOMs leaves the list empty and
                // returns early when the model is null.
                await RefreshDataAsync();
            }
            catch (Exception ex)
            {
                // A failure in either branch or in either load ends here and shows only the
                // exception message; the dialog's own result is discarded.
                _ = _messageDialogService.Show(ex.Message, "", MessageDialogButton.Ok, MessageDialogIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// A null model or a null quantity compares as false, so for example 0 or null gives false
        /// and 5 gives true.
        /// </summary>
        public bool IsMultiLayer => PackSpecMaterialModel?.QuantityPerLayer > 0;

        /// <summary>
        /// Level 1, or no model, gives false, so only levels from 2 upward count.
        /// </summary>
        public bool IsNotFirst => PackSpecMaterialModel?.LevelNumber > 1;


        /// <summary>
        /// Filled once during initialization. A search started before that load ends finds no
        /// packing-material type, so no window opens.
        /// </summary>
        private List<ProductType> _productTypes = [];

        public ObservableCollection<UOM> UOMs { get; set; } = [];


        private async Task RefreshDataAsync()
        {
            // Both loads run at the same time, and WhenAll passes a failure on to the catch in
            // InitializeAsync.
            await Task.WhenAll(
                RefreshProductTypes(),
                RefreshUOMs()
                );
        }

        protected async Task RefreshProductTypes()
        {
            _productTypes = await _productTypeService.GetAllAsync();
        }
 

        protected async Task RefreshUOMs()
        {
            // Cleared on the UI thread because the collection is bound to the view.
            await _uiThreadHelper.RunOnUIThreadAsync(async () => UOMs.Clear());

            if (PackSpecMaterialModel == null)
            {
                return;
            }

            var uoms = await _uomService.GetAllAsync();

            // The selected ids are read before the list is refilled, so that UOM and SeparatorUOM
            // can be replaced by the instances now in UOMs. An id that is not in the new list
            // becomes null.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var selectedUomId = PackSpecMaterialModel.UOM?.Id;
                var selectedSeparatorUOMId = PackSpecMaterialModel.SeparatorUOM?.Id;

                foreach (var uom in uoms)
                {
                    UOMs.Add(uom);
                }

                PackSpecMaterialModel.UOM = selectedUomId == null ? null : UOMs.FirstOrDefault(w => w.Id == selectedUomId);
                PackSpecMaterialModel.SeparatorUOM = selectedSeparatorUOMId == null ? null : UOMs.FirstOrDefault(w => w.Id == selectedSeparatorUOMId);
            });
        }

        protected void PrepareNewPackSpecMaterial(PackSpecLevel packSpecLevel)
        {
            var packSpecLevelModel = new PackSpecLevelModel(packSpecLevel);
            PackSpecMaterialModel = new(new PackSpecMaterial(), packSpecLevelModel);

            PackSpecMaterialModel.PropertyChanged += PackSpecMaterialModel_PropertyChanged;
        }

        /// <summary>
        /// Unlike a new material, a loaded one already has a quantity and a level number, so both
        /// derived flags are raised here for the view to re-read them.
        /// </summary>
        protected void LoadPackSpecMaterial(PackSpecLevel packSpecLevel, PackSpecMaterial packSpecMaterial)
        {
            var packSpecLevelModel = new PackSpecLevelModel(packSpecLevel);
            PackSpecMaterialModel = new(packSpecMaterial, packSpecLevelModel);

            PackSpecMaterialModel.PropertyChanged += PackSpecMaterialModel_PropertyChanged;

            OnPropertyChanged(nameof(IsMultiLayer));
            OnPropertyChanged(nameof(IsNotFirst));
        }

        private void PackSpecMaterialModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only QuantityPerLayer is forwarded. It is the one model value that IsMultiLayer
            // depends on.
            if (e.PropertyName == nameof(PackSpecMaterialModel.QuantityPerLayer))
            {
                OnPropertyChanged(nameof(IsMultiLayer));
            }
        }

        private async Task<Product?> ShowProductSearchWindow()
        {
            // When no product type has this code, or the types have not loaded yet, the method
            // returns null and no window is shown.
            var productType = _productTypes.FirstOrDefault(pt => pt.Code == "packingmaterial");

            if (productType == null)
            {
                return null;
            }

            var filter = new ProductFilter
            {
                ProductTypeIds = new List<Guid>(1)
                {
                    productType.Id!.Value
                }
            };

            ProductSearchWindow window = new(filter)
            {
                Owner = Window
            };

            // ShowDialog blocks until the window closes. Only an explicit false or an empty
            // selection stops the method here, so a null dialog result with a selection still goes
            // on.
            var result = window.ShowDialog();

            if (result == false || window.Result == null)
            {
                return null;
            }

            // The product is fetched again by id with the minimal includes instead of using the
            // row from the search window.
            return await _productService.FindByIdAsync(window.Result.Id!.Value, ProductUtil.MinimalIncludes);
        }

        [RelayCommand]
        private async Task ProductSearch()
        {
            if (PackSpecMaterialModel == null)
            {
                return;
            }

            var product = await ShowProductSearchWindow();
            
            if (product == null)
            {
                return;
            }

            PackSpecMaterialModel.Product = product;
            // The unit defaults to the product's own unit; if that unit is not in UOMs, the unit
            // becomes null.
            PackSpecMaterialModel.UOM = UOMs.FirstOrDefault(u => u.Id == PackSpecMaterialModel.Product.UOMId);
        }
        
        [RelayCommand]
        private void ProductClear()
        {
            if (PackSpecMaterialModel == null)
            {
                return;
            }

            PackSpecMaterialModel.Product = null;
        }

        [RelayCommand]
        private async Task SeparatorProductSearch()
        {
            if (PackSpecMaterialModel == null)
            {
                return;
            }

            var product = await ShowProductSearchWindow();

            if (product == null)
            {
                return;
            }

            PackSpecMaterialModel.SeparatorProduct = product;
            // Same as the main product: the separator unit follows the chosen product's unit, or
            // becomes null if that unit is not in UOMs.
            PackSpecMaterialModel.SeparatorUOM = UOMs.FirstOrDefault(u => u.Id == PackSpecMaterialModel.SeparatorProduct.UOMId);
        }

        [RelayCommand]
        private void SeparatorProductClear()
        {
            if (PackSpecMaterialModel == null)
            {
                return;
            }

            PackSpecMaterialModel.SeparatorProduct = null;
        }
        #region Validations

        protected static bool Validate()
        {
            var isValid = true;

            return isValid;
        }

        protected static async Task<bool> ValidateDatabase()
        {
            await Task.CompletedTask;

            return true;
        }

        #endregion

        #region Commands

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }

        [RelayCommand]
        public async Task Save()
        {
            if (PackSpecMaterialModel == null)
            {
                return;
            }

            // The checks run in order, and a false from either one returns before RequestClose is
            // raised.
            if (!Validate())
            {
                return;
            }

            if (!await ValidateDatabase())
            {
                return;
            }

            // The entity built by GetEntity is what the listener receives, together with true, to
            // add or replace the material.
            RequestClose?.Invoke(true, PackSpecMaterialModel.GetEntity());
        }
        #endregion
    }
}
