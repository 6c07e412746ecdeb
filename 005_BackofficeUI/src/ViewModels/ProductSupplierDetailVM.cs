/*
 * Drives a dialog for creating or editing one product supplier: it loads all units of measure,
 * wraps an existing ProductSupplier in a ProductSupplierModel or starts a blank one, and returns
 * the edited entity through RequestClose. Save stays disabled until the model reports IsChanged.
 * This is tracked by resubscribing to each model assigned to ProductSupplierModel. Loading starts
 * from the constructor without being awaited, so the model is replaced after construction returns.
 * Save runs ProductSupplierValidator before raising RequestClose with true, and Cancel raises it
 * with false and null.
 */
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class ProductSupplierDetailVM : ObservableObject
    {
        #region Private Fields

        private readonly IMessageDialogService _messageDialogService;
        private readonly IUOMService _uomService;
        private readonly Product _product;

        #endregion

        #region Public Properties

        public Window Window { get; set; }

        #endregion

        #region Private Field Properties

        private readonly ProductSupplierValidator _productSupplierValidator = new();

        #endregion

        #region Private Field Properties

        private List<UOM> _allUoms = [];

        #endregion

        #region Private Properties

        [ObservableProperty] private List<UOM> _uomOptions = [];

        #endregion

        #region Public Bidingings

        /// <summary>
        /// Replacing the model also re-evaluates SaveCommand, since CanSave reads the new model's
        /// IsChanged.
        /// </summary>
        [ObservableProperty] 
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        private ProductSupplierModel _productSupplierModel = new();

        #endregion

        #region Constructor

        public ProductSupplierDetailVM(Product product, ProductSupplier productSupplier = null)
        {
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();
            _product = product;
            
            // Not awaited; until it finishes, the model is the blank instance from the field
            // initializer.
            InitializeAsync(productSupplier);
        }

        private async Task InitializeAsync(ProductSupplier productSupplier)
        {
            try
            {
                await RefreshDataAsync();

                if (productSupplier is null)
                {
                    PrepareNewProductSupplier();
                }
                else
                {
                    LoadProductSupplier(productSupplier);
                }
            }
            catch (Exception ex)
            {
                // A failure while loading units or building the model shows the message and leaves
                // the current model in place.
                _messageDialogService.ShowError(ex.Message, "Erro");
            }
        }

        private async Task RefreshDataAsync()
        {
            await RefreshAllUOMs();
        }

        private async Task RefreshAllUOMs()
        {
            _allUoms = await _uomService.GetAllAsync();
        }

        private void PrepareNewProductSupplier()
        {
            ProductSupplierModel = new ProductSupplierModel();
        }


        private void LoadProductSupplier(ProductSupplier productSupplier)
        {
            ProductSupplierModel = ProductSupplierModel.New(productSupplier);
        }

        #endregion

        #region Events

        public event Action<bool, ProductSupplier> RequestClose;
        #endregion

        #region Private Methods

        /// <summary>
        /// Runs on every model replacement: the old model is unhooked, and disposed if it
        /// implements IDisposable, so only the current model's IsChanged drives SaveCommand.
        /// </summary>
        partial void OnProductSupplierModelChanged(ProductSupplierModel oldValue, ProductSupplierModel newValue)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= ProductSupplierModel_PropertyChanged;
                (oldValue as IDisposable)?.Dispose();
            }

            if (newValue != null)
            {
                newValue.PropertyChanged += ProductSupplierModel_PropertyChanged;
            }
        }

        private void ProductSupplierModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsChanged matters here; other property edits do not re-evaluate Save.
            if (e.PropertyName == nameof(ProductSupplierModel.IsChanged))
            {
                SaveCommand.NotifyCanExecuteChanged();
            }
        }



        #endregion

        #region Commands

        [RelayCommand]
        protected void SupplierClear()
        {
            ProductSupplierModel.Supplier = null;
        }

        [RelayCommand]
        protected void SupplierSearch()
        {
            // Single selection, with each supplier loaded with its SupplierProductTypes; the
            // supplier is replaced only when the dialog returns true.
            var window = new SupplierSearchWindow(includes: ["SupplierProductTypes"], multiSelect: false) { Owner = Window };

            if (window.ShowDialog() == true)
            {
                ProductSupplierModel.Supplier = window.Result;
            }
        }

        protected bool Validate(ProductSupplier productSupplier)
        {
            // Uses the static ProductSupplierValidator.Validate; a failed result shows its Reason
            // and blocks the save.
            var result = ProductSupplierValidator.Validate(productSupplier);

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
            var productSupplier = ProductSupplierModel.GetEntity();
            if (!Validate(productSupplier))
                return;

            RequestClose?.Invoke(true, productSupplier);
            
        }

        /// <summary>
        /// Save is enabled only while the current model reports IsChanged.
        /// </summary>
        private bool CanSave()
        {
            return ProductSupplierModel.IsChanged;
        }

        [RelayCommand]
        private void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }

        #endregion
    }
}
