/*
 * Backs the dialog for a single BOM line. Initialization loads every UOM once into _allUoms, then
 * either creates an empty BOMLineModel or wraps the given line. Each model assignment and each
 * Product change rebuild UomOptions from the UOMs that share the category of the product's base
 * UOM; IsUOMEnabled is raised by hand because it is computed from Product. Products are picked
 * through ProductSearchWindow, filtered to active consumables and packing materials minus the Ids
 * the caller passes in. Save validates the entity and returns it through RequestClose, while
 * Cancel returns false and null.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using System.Windows;
using Shared.Client.Wpf.BackofficeWindows;
using System.ComponentModel;

namespace Backoffice.UI.ViewModels
{
    public partial class BOMLineDetailVM : ObservableObject
    {
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IUOMService _uomService;

        public Window Window { get; set; }
        public event Action<bool, BOMLine> RequestClose;

        private readonly BomLineValidator _bomLineValidator = new BomLineValidator();

        /// <summary>
        /// Cache of every UOM, filled once at initialization; UomOptions is always filtered from
        /// it, so if loading fails the options stay empty.
        /// </summary>
        private List<UOM> _allUoms = [];

        [ObservableProperty]
        private List<UOM> uomOptions = [];

        [ObservableProperty, NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        private BOMLineModel bomLineModel = new BOMLineModel();

        /// <summary>
        /// Computed from Product, so it raises no notification itself; OnBomLineModelChanged and
        /// the Product case of the property handler raise it.
        /// </summary>
        public bool IsUOMEnabled => this.BomLineModel.Product is not null;

        public BOMLineDetailVM(List<Guid> excludedProductIds, BOMLine bomLine = null)
        {
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();
            // Product Ids the search window leaves out, supplied by the caller from the parent
            // BOM's current lines.
            _excludedProductIds = excludedProductIds;

            _ = InitializeAsync(bomLine);
        }

        #region Initialization
        /// <summary>
        /// A failed UOM load is reported but does not stop initialization, so the line is still
        /// prepared or loaded, just with no UOM options to choose from.
        /// </summary>
        private async Task InitializeAsync(BOMLine bomLine)
        {
            try
            {
                await this.RefreshDataAsync();
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError(ex.Message, "Erro");
            }

            if (bomLine == null)
            {
                this.PrepareNewBomLine();
                return;
            }

            this.LoadBomLine(bomLine);
        }

        private async Task RefreshDataAsync()
        {
            Task[] refreshTasks = [
                RefreshAllUOMs(),
            ];

            await Task.WhenAll(refreshTasks);
        }
        #endregion

        #region Methods

        private async Task RefreshAllUOMs()
        {
            this._allUoms = await _uomService.GetAllAsync();
        }

        private void RefreshUOMOptions()
        {
            // Without a product or a product base UOM there is nothing to filter by, so the list
            // is emptied.
            if (this.BomLineModel.Product?.UOMId is null)
            {
                this.UomOptions = [];
                return;
            }

            // get the base uom of the product
            var baseUom = this._allUoms.FirstOrDefault(u => u.Id == this.BomLineModel.Product.UOMId);
            // A base UOM Id that is missing from the cache also leaves the list empty.
            if (baseUom is null)
            {
                this.UomOptions = [];
                return;
            }
            // The selection and IsChanged are captured before UomOptions is replaced, because
            // replacing the list clears the UOM.
            var wasChanged = this.BomLineModel.IsChanged;
            var selectedUomId = this.BomLineModel.UOM?.Id;

            // todos os UOMs da mesma categoria do produto
            var sameCategoryUoms = this._allUoms.Where(u => u.CategoryId == baseUom.CategoryId).ToList();
            // For example, a base UOM U1 in category C with cached U1 (C), U2 (C) and U3 (D) gives
            // the options [U1, U2].
            this.UomOptions = [.. sameCategoryUoms];

            // this is a hack bc since uomoptions are changed, uom get setted to null
            this.BomLineModel.UOM = selectedUomId is null ? null : this.UomOptions.FirstOrDefault(u => u.Id == selectedUomId);
            // Restoring IsChanged keeps a reload of options from counting as an edit, so Save is
            // not enabled just by opening a line.
            this.BomLineModel.IsChanged = wasChanged;
        }

        private void PrepareNewBomLine()
        {
            this.BomLineModel = new BOMLineModel();
        }

        private void LoadBomLine(BOMLine bomLine)
        {
            this.BomLineModel = BOMLineModel.New(bomLine);
        }

        #endregion




        partial void OnBomLineModelChanged(BOMLineModel oldValue, BOMLineModel newValue)
        {
            if (oldValue is not null)
            {
                oldValue.PropertyChanged -= BomLineModel_PropertyChanged;
                (oldValue as IDisposable)?.Dispose();
            }

            if (newValue is not null)
            {
                newValue.PropertyChanged += BomLineModel_PropertyChanged;
            }

            // Options are rebuilt for the new model, so a loaded line shows its product's UOMs and
            // keeps its UOM when that UOM is among them.
            RefreshUOMOptions();
            this.OnPropertyChanged(nameof(IsUOMEnabled));
        }

        private void BomLineModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(BOMLineModel.Product):
                    RefreshUOMOptions();
                    // Picking or clearing a product resets the UOM to the product's base UOM from
                    // the new options, or to null, and discards the earlier choice.
                    this.BomLineModel.UOM = this.UomOptions.FirstOrDefault(u => u.Id == this.BomLineModel.Product?.UOMId);
                    this.OnPropertyChanged(nameof(IsUOMEnabled));
                    break;
                case nameof(BOMLineModel.IsChanged):
                    SaveCommand.NotifyCanExecuteChanged();
                    break;
            }
        }

        #region Product Search


        private async Task<Product> ShowProductSearchWindow()
        {
            // Only active products of the consumable and packing material types are offered.
            var filter = new ProductFilter { IsActive = true };
            filter.ProductTypeIds = [
                ProductType.ConsumableId,
                ProductType.PackingMaterialId,
            ];
            filter.ExcludedIds = _excludedProductIds;

            var window = new ProductSearchWindow(filter)
            {
                Owner = this.Window
            };

            // A false result or no selected row ends the search with null.
            if (window.ShowDialog() == false || window.Result == null) return null;

            // The product is fetched again by the chosen Id with ProductUtil.MinimalIncludes, and
            // that fetched entity, not the search row, goes on the line.
            var result = await this._productService.FindByIdAsync(window.Result.Id.Value, ProductUtil.MinimalIncludes);

            return result;
        }

        private readonly List<Guid> _excludedProductIds;

        [RelayCommand]
        private async Task ProductSearch()
        {
            var product = await ShowProductSearchWindow();
            if (product is null) return;

            // Setting Product fires the Product case in BomLineModel_PropertyChanged, which
            // refreshes the UOM options and the UOM.
            this.BomLineModel.Product = product;
        }

        [RelayCommand]
        private void ProductClear()
        {
            // Clearing the product goes through the same handler, which empties the UOM options
            // and sets the UOM to null.
            this.BomLineModel.Product = null;
        }

        #endregion

        /// <summary>
        /// Reports the validator's reason in an error dialog and returns false for an invalid line.
        /// </summary>
        protected bool Validate(BOMLine bomLine)
        {
            var result = BomLineValidator.Validate(bomLine);
            if (!result.IsValid)
            {
                _messageDialogService.ShowError(result.Reason, "Erro Validação");
                return false;
            }

            return true;
        }

        [RelayCommand(CanExecute = nameof(CanSave))]
        private void Save()
        {
            // Only a line that passes validation is returned to the owner with true; otherwise
            // RequestClose is not raised.
            var bomLine = this.BomLineModel.GetEntity();
            if (!this.Validate(bomLine)) return;

            RequestClose?.Invoke(true, bomLine);
        }

        /// <summary>
        /// Save is enabled only after the model reports a change.
        /// </summary>
        private bool CanSave() => this.BomLineModel.IsChanged;

        [RelayCommand]
        private void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }
    }
}
