/*
 * Drives a dialog for adding or editing one product packaging line: it loads product types and all
 * units of measure, builds an editable ProductPackagingLineModel from an existing line or from
 * scratch, and hands the result back through RequestClose. A product is picked through a filtered
 * search window. Each product change limits the unit choices to the product's unit category and
 * preselects the product's own unit. Loading runs asynchronously from the constructor, so the
 * model and unit lists are filled in after construction returns. Save validates the entity before
 * raising RequestClose with true, and Cancel raises it with false and null.
 */
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class ProductPackagingLineDetailVM : ObservableObject
    {
        #region Private Fields

        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IProductTypeService _productTypeService;
        private readonly IUOMService _uomService;
        /// <summary>
        /// Passed to the product search filter as ExcludedIds, so these product ids are not offered
        /// for picking.
        /// </summary>
        private readonly List<Guid> _excludedProductIds;

        #endregion

        #region Public Properties

        /// <summary>
        /// Set by the caller and used as the Owner of the product search dialog.
        /// </summary>
        public Window Window { get; set; }

        #endregion

        #region Private Field Properties

        private List<ProductType> _productTypes = [];
        /// <summary>
        /// Every unit of measure, loaded once; UomOptions is always either empty or a filtered
        /// subset of this list.
        /// </summary>
        private List<UOM> _allUoms = [];

        #endregion

        #region Private Properties

        [ObservableProperty] private List<UOM> _uomOptions = [];

        #endregion  

        #region Public Properties

        [ObservableProperty] private ProductPackagingLineModel _productPackagingLineModel = new();


        /// <summary>
        /// Computed from the model, so it is not raised automatically; InitializeAsync and the
        /// Product change handler raise it by hand.
        /// </summary>
        public bool IsUOMEnabled => ProductPackagingLineModel.Product != null;

        #endregion

        #region Constructor

        public ProductPackagingLineDetailVM(List<Guid> excludedProductIds, ProductPackagingLine productPackagingLine = null)
        {
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();
            _excludedProductIds = excludedProductIds;

            // Not awaited, so the constructor returns while data is still loading.
            InitializeAsync(productPackagingLine);
        }

        private async Task InitializeAsync(ProductPackagingLine productPackagingLine)
        {
            try
            {
                await RefreshDataAsync();
            }
            catch (Exception ex)
            {
                // A load failure only shows the message; the model is still built below, with
                // whatever type and unit lists are loaded.
                _messageDialogService.Show(ex.Message, "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
            }

            if (productPackagingLine == null)
            {
                ProductPackagingLineModel = new ProductPackagingLineModel();
            }
            else
            {
                ProductPackagingLineModel = new ProductPackagingLineModel(productPackagingLine);
                // Options are rebuilt from the loaded product first, then the saved UOMId is
                // matched against them, so the selection is an object from UomOptions; if the
                // saved unit is outside the product's category, UOM ends up null.
                RefreshUOMOptions();
                ProductPackagingLineModel.UOM = UomOptions.FirstOrDefault(u => u.Id == productPackagingLine.UOMId);
            }

            // Subscribed only after the model is filled, so the initial Product and UOM
            // assignments do not run the default-unit logic.
            ProductPackagingLineModel.PropertyChanged += ProductPackagingLineModel_PropertyChanged;
            OnPropertyChanged(nameof(IsUOMEnabled));
        }

        private void ProductPackagingLineModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A new product resets the unit to the product's base unit and overwrites any earlier
            // choice; clearing the product empties the options, sets UOM to null and turns
            // IsUOMEnabled false.
            if (e.PropertyName == nameof(ProductPackagingLineModel.Product))
            {
                RefreshUOMOptions();
                ProductPackagingLineModel.UOM = UomOptions.FirstOrDefault(u => u.Id == ProductPackagingLineModel.Product?.UOMId);
                OnPropertyChanged(nameof(IsUOMEnabled));
            }
        }

        #endregion

        #region Events

        public event Action<bool, ProductPackagingLine> RequestClose;

        #endregion

        #region Private Methods

        private async Task RefreshDataAsync()
        {
            _productTypes = await _productTypeService.GetAllAsync();

            await RefreshAllUOMs();
        }

        #endregion

        #region Refresh

        private async Task RefreshAllUOMs()
        {
            _allUoms = await _uomService.GetAllAsync();
        }

        private void RefreshUOMOptions()
        {
            // Example: if the product's UOMId points at a unit with CategoryId C, the options are
            // every unit with CategoryId C, the base unit included; no product, a null UOMId, or
            // an id not found in _allUoms gives an empty list.
            if (ProductPackagingLineModel.Product == null || ProductPackagingLineModel.Product.UOMId == null)
            {
                UomOptions = new List<UOM>();
                return;
            }

            var baseUom = _allUoms.FirstOrDefault(u => u.Id == ProductPackagingLineModel.Product.UOMId);

            if (baseUom == null)
            {
                UomOptions = new List<UOM>();
                return;
            }

            UomOptions = _allUoms.Where(u => u.CategoryId == baseUom.CategoryId).ToList();
        }

        #endregion

        #region Commands

        [RelayCommand]
        private async Task ProductSearch()
        {
            var product = await ShowProductSearchWindow();
            if (product == null)
                return;

            ProductPackagingLineModel.Product = product;
        }

        private async Task<Product> ShowProductSearchWindow()
        {
            var allowedProductTypeCodes = new[]
            {
                "consumable",
                "packingmaterial"
            };

            // Only product types with a non-null Id and the code consumable or packingmaterial are
            // kept; if types failed to load, the id list ends up empty.
            var allowedIds = _productTypes
                .Where(pt => pt.Id.HasValue && allowedProductTypeCodes.Contains(pt.Code) == true)
                .ToList();

            var productFilter = new ProductFilter
            {
                IsActive = true
            };

            productFilter.ProductTypeIds = allowedIds
                .Select(x => x.Id.Value)
                .ToList();

            productFilter.ExcludedIds = _excludedProductIds;

            var window = new Shared.Client.Wpf.BackofficeWindows.ProductSearchWindow(
                filter: productFilter)
            {
                Owner = Window
            };

            // Closing the dialog without a selection returns null, which ProductSearch treats as
            // no change.
            if (window.ShowDialog() == false || window.Result == null)
                return null;

            // The picked row is reloaded by id with ProductUtil.MinimalIncludes, and that fetched
            // product is the one assigned to the model.
            return await _productService.FindByIdAsync(window.Result.Id!.Value, ProductUtil.MinimalIncludes);
        }

        [RelayCommand]
        private void ProductClear()
        {
            ProductPackagingLineModel.Product = null;
        }

        /// <summary>
        /// Checks run in the order product, quantity, unit; the first failure shows one message and
        /// stops, e.g. a Quantity of 0 or -1 is reported even when the unit is also missing.
        /// </summary>
        protected bool Validate(ProductPackagingLine productPackagingLine)
        {
            if (productPackagingLine.Product == null)
            {
                _messageDialogService.Show("Produto inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            if (productPackagingLine.Quantity <= 0)
            {
                _messageDialogService.Show("Quantidade inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            if (productPackagingLine.UOM == null)
            {
                _messageDialogService.Show("Unidade inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            return true;
        }

        [RelayCommand]
        private void Save()
        {
            // Validation works on the entity produced by GetEntity, and that same entity is passed
            // to RequestClose.
            var productPackagingLine = ProductPackagingLineModel.GetEntity();
            if (!Validate(productPackagingLine))
                return;

            RequestClose?.Invoke(true, productPackagingLine);
        }

        [RelayCommand]
        private void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }

        #endregion
    }
}
