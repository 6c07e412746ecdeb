/*
 * Backs the dialog that creates or edits a bill of materials. The constructor starts an
 * asynchronous initialization that either prepares a blank BOMModel or wraps the given BOM. Each
 * assignment to BomModel moves the PropertyChanged subscription, so the model's IsChanged flag
 * decides whether Save is enabled. Line commands open BOMLineDetailDialog with the product Ids
 * already used by the lines, then add or replace BOMLineModel entries with its result. Save
 * validates the entity built from the model and, like Cancel, reports the outcome through
 * RequestClose, which carries the saved BOM or null.
 */
using System.ComponentModel;
using System.Windows;
using Backoffice.UI.Views;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels
{
    public partial class BOMDetailVM : ObservableObject
    {
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Owner for the line dialogs opened from this view model; set it before any line command
        /// runs, or the dialogs open without an owner.
        /// </summary>
        public Window Window { get; set; }
        public event Action<bool, BOM> RequestClose;

        private readonly BomValidator _bomValidator = new BomValidator();

        /// <summary>
        /// Changing the selection re-evaluates Edit and Remove, which are enabled only while a line
        /// is selected.
        /// </summary>
        [ObservableProperty, NotifyCanExecuteChangedFor(nameof(EditBOMLineCommand)), NotifyCanExecuteChangedFor(nameof(RemoveBOMLineCommand))]
        private BOMLineModel selectedBOMLine;

        /// <summary>
        /// Starts as a default model until initialization replaces it; each replacement runs
        /// OnBomModelChanged.
        /// </summary>
        [ObservableProperty, NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        private BOMModel bomModel = new BOMModel();

        public BOMDetailVM(BOM bom = null)
        {
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Fire-and-forget initialization with error handling
            _ = InitializeAsync(bom);
        }

        /// <summary>
        /// Any exception from loading or model setup shows its message and raises RequestClose with
        /// false and null, so the owner sees it the same way as a cancelled dialog.
        /// </summary>
        private async Task InitializeAsync(BOM bom)
        {
            try
            {
                await RefreshDataAsync();

                if (bom == null)
                {
                    this.PrepareNewBom();
                }
                else
                {
                    this.LoadBom(bom);
                }
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError($"Erro ao inicializar: {ex.Message}", "Erro Inicialização");
                RequestClose?.Invoke(false, null);
            }
        }

        protected async static Task RefreshDataAsync()
        {
            await Task.WhenAll([
            ]);
        }

        protected void PrepareNewBom()
        {
            // A new BOM starts active with a base quantity of 1 rather than the entity defaults.
            this.BomModel = new BOMModel(new BOM()) { BaseQuantity = 1, IsActive = true };
        }

        protected void LoadBom(BOM bom)
        {
            this.BomModel = new BOMModel(bom);
        }

        private void BomModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsChanged matters here, because CanSave reads nothing else.
            if (e.PropertyName == nameof(BOMModel.IsChanged))
            {
                SaveCommand.NotifyCanExecuteChanged();
            }
        }

        /// <summary>
        /// Runs after BomModel is assigned; detaching the old model stops it from re-evaluating
        /// Save once replaced, and it is disposed if it implements IDisposable.
        /// </summary>
        partial void OnBomModelChanged(BOMModel oldValue, BOMModel newValue)
        {
            if (oldValue is not null)
            {
                oldValue.PropertyChanged -= BomModel_PropertyChanged;
                (oldValue as IDisposable)?.Dispose();
            }

            if (newValue is not null)
            {
                newValue.PropertyChanged += BomModel_PropertyChanged;
            }
        }

        #region BOM Lines

        #region Dialog Helper

        private BOMLine ShowBomLineDetailDialog(BOMLine bomLine = null)
        {
            // The dialog receives the distinct product Ids of the current lines, so lines for
            // products A, B, A give [A, B]; every line must have a Product with an Id, otherwise
            // this throws.
            var dialog = new BOMLineDetailDialog(productIds: this.BomModel.Lines.Select(l => l.Product.Id!.Value).Distinct().ToList(), bomLine)
            {
                Owner = this.Window
            };

            // Returns null unless the dialog closes with a true result, so callers treat null as a
            // cancel.
            return dialog.ShowDialog() != true ? null : dialog.Result;
        }

        #endregion





        [RelayCommand]
        private void AddBOMLine()
        {
            var newBomLine = ShowBomLineDetailDialog();
            if (newBomLine is null) return;

            this.BomModel.Lines.Add(new BOMLineModel(newBomLine));
        }

        [RelayCommand(CanExecute = nameof(CanEditBOMLine))]
        private void EditBOMLine()
        {
            if (this.SelectedBOMLine is null) return;

            // The dialog gets a clone, so edits made before a cancel never touch the line still in
            // the list.
            var clone = this.SelectedBOMLine.GetEntity().GetClone();

            var editedBomLine = ShowBomLineDetailDialog(clone);
            if (editedBomLine is null) return;


            // The edited line replaces the selected one at the same index, keeping its position;
            // if the selected line is no longer in the list, the edit is dropped.
            int selectedIndex = this.BomModel.Lines.IndexOf(this.SelectedBOMLine);
            if (selectedIndex != -1)
            {
                this.BomModel.Lines[selectedIndex] = new BOMLineModel(editedBomLine);
            }
        }

        [RelayCommand]
        protected void GridDoubleClick()
        {
            // Calls the method directly and bypasses CanEditBOMLine, so the null check inside
            // EditBOMLine is what stops a double click with no selection.
            EditBOMLine();
        }

        private bool CanEditBOMLine()
        {
            return !(this.SelectedBOMLine is null);
        }

        [RelayCommand(CanExecute = nameof(CanRemoveBOMLine))]
        private void RemoveBOMLine()
        {
            if (this.SelectedBOMLine is null) return;

            this.BomModel.Lines.Remove(this.SelectedBOMLine);
        }

        private bool CanRemoveBOMLine()
        {
            return !(this.SelectedBOMLine is null);
        }

        #endregion



        /// <summary>
        /// Shows the validator's reason in an error dialog and returns false when the BOM is
        /// invalid.
        /// </summary>
        protected bool Validate(BOM bom)
        {
            var result = _bomValidator.Validate(bom);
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
            // The entity is built from the model and validated, and only a valid BOM is handed to
            // the owner with true.
            var bom = BomModel.GetEntity();
            if (!this.Validate(bom)) return;

            RequestClose?.Invoke(true, bom);
        }

        /// <summary>
        /// Save stays disabled until the model reports a change, so opening and closing without
        /// edits cannot save.
        /// </summary>
        private bool CanSave() => BomModel.IsChanged;

        [RelayCommand]
        private void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }
    }
}
