/*
 * View model for a dialog that creates a product packaging or edits a given one, together with its
 * packaging lines. The constructor copies the supplied units of measure into UOMs and then
 * initializes. Initialization either builds a new packaging that defaults to the first unit, or
 * wraps the given packaging in a model. The line commands open a modal line dialog owned by
 * Window, then add, replace or remove line models in the packaging's line collection. Save is
 * enabled only while the model reports IsChanged, and it validates the entity against the unit
 * list before raising RequestClose with true and the entity.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using Backoffice.UI.Views;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Serilog;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class ProductPackagingDetailVM : ObservableObject
{
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private readonly IUOMService _uomService = ServiceLocator.GetRequiredService<IUOMService>();
    private readonly IUIThreadHelper _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
    public Window Window { get; set; }

    /// <summary>
    /// The bool is true only on a successful save, paired with the validated entity. Cancel and
    /// initialization failure send false with null.
    /// </summary>
    public event Action<bool, ProductPackaging> RequestClose;
    public ObservableCollection<UOM> UOMs { get; } = [];

    /// <summary>
    /// Changing the selection makes the UI re-query whether the edit and remove commands can run.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditProductPackagingLineCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveProductPackagingLineCommand))]
    private ProductPackagingLineModel selectedProductPackagingLine;

    /// <summary>
    /// Assigning a new model re-queries Save and runs OnProductPackagingModelChanged, which moves
    /// the PropertyChanged subscription to the new model.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private ProductPackagingModel productPackagingModel = new();
    private readonly ProductPackagingValidator _productPackagingValidator = new();


    public ProductPackagingDetailVM(List<UOM> productUoms, ProductPackaging productPackaging = null)
    {
        foreach (UOM productUom in productUoms)
        {
            UOMs.Add(productUom);
        }

        // The task is not awaited. RefreshDataAsync completes at once, so the model is normally
        // assigned before the constructor returns. Errors are handled inside InitializeAsync.
        InitializeAsync(productPackaging);
    }

    private async Task InitializeAsync(ProductPackaging productPackaging)
    {
        try
        {
            await RefreshDataAsync();
            if (productPackaging == null)
            {
                PrepareNewProductPackaging();
            }
            else
            {

                LoadProductPackaging(productPackaging);
            }
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "Erro Inicialização", MessageDialogButton.Ok, MessageDialogIcon.Error);
            RequestClose?.Invoke(false, null);
        }
    }

    public static async Task RefreshDataAsync()
    {
        // Awaiting WhenAll over an empty array finishes immediately without loading anything.
        await Task.WhenAll([]);
    }

    protected void PrepareNewProductPackaging()
    {
        // This is null when no units were supplied.
        UOM defaultUOM = UOMs.FirstOrDefault();

        ProductPackagingModel productPackagingModel = new(new ProductPackaging()) { UOM = defaultUOM };
        // Clearing IsChanged keeps Save disabled until the user actually edits the new packaging.
        productPackagingModel.IsChanged = false;

        ProductPackagingModel = productPackagingModel;
    }

    protected void LoadProductPackaging(ProductPackaging productPackaging)
    {
        ProductPackagingModel = new ProductPackagingModel(productPackaging);
    }

    /// <summary>
    /// This is the link that keeps Save's enabled state following the model's IsChanged flag.
    /// </summary>
    private void ProductPackagingModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ProductPackagingModel.IsChanged))
        {
            SaveCommand.NotifyCanExecuteChanged();
        }
    }

    private ProductPackagingLine ShowProductPackagingLineDetailDialog(ProductPackagingLine productPackagingLine = null)
    {
        // Distinct ids of the products already on lines are passed to the dialog. For example,
        // lines for products 7, 7 and 9 give [7, 9].
        var productCodes = ProductPackagingModel.ProductPackagingLines.Select(l => l.Product.Id!.Value).Distinct().ToList();
        ProductPackagingLineDetailDialog view = new(productCodes, productPackagingLine) { Owner = Window };
        // A dialog closed without a true result yields null, which every caller treats as "no
        // change".
        return view.ShowDialog() == true ? view.Result : null;
    }

    [RelayCommand]
    private void AddProductPackagingLine()
    {
        ProductPackagingLine productPackagingLine = ShowProductPackagingLineDetailDialog();
        if (productPackagingLine == null)
        {
            return;
        }

        ProductPackagingModel.ProductPackagingLines.Add(new(productPackagingLine));
    }

    [RelayCommand]
    protected void GridDoubleClick()
    {
        EditProductPackagingLine();
    }

    [RelayCommand(CanExecute = nameof(CanEditProductPackagingLine))]
    private void EditProductPackagingLine()
    {
        if (SelectedProductPackagingLine == null)
        {
            return;
        }

        // The dialog receives a clone, so the selected line stays untouched unless the edit is
        // confirmed.
        ProductPackagingLine productPackagingLine = SelectedProductPackagingLine.GetEntity().GetClone();

        ProductPackagingLine editedproductPackagingLine = ShowProductPackagingLineDetailDialog(productPackagingLine);

        if (editedproductPackagingLine == null)
        {
            return;
        }

        // The line is replaced by position with a new model instead of being mutated, so the
        // collection reports the change. If the selected line is no longer found, the edit is
        // dropped.
        int index = ProductPackagingModel.ProductPackagingLines.IndexOf(SelectedProductPackagingLine);
        if (index != -1)
        {
            ProductPackagingModel.ProductPackagingLines[index] = new(editedproductPackagingLine);
        }
    }

    private bool CanEditProductPackagingLine() => SelectedProductPackagingLine != null;

    [RelayCommand(CanExecute = nameof(CanRemoveProductPackagingLine))]
    private void RemoveProductPackagingLine()
    {
        if (SelectedProductPackagingLine == null)
        {
            return;
        }

        ProductPackagingModel.ProductPackagingLines.Remove(SelectedProductPackagingLine);
    }

    private bool CanRemoveProductPackagingLine() => SelectedProductPackagingLine != null;

    protected bool Validate(ProductPackaging productPackaging)
    {
        // The full unit list is passed so the validator can check the packaging's unit against the
        // allowed ones.
        ValidationResult validationResult = ProductPackagingValidator.Validate(UOMs.ToList(), productPackaging);
        if (!validationResult.IsValid)
        {
            _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
            return false;
        }
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    private void Save()
    {
        ProductPackaging productPackaging = ProductPackagingModel.GetEntity();

        if (!Validate(productPackaging))
            return;

        RequestClose?.Invoke(true, productPackaging);
    }

    private bool CanSave() => ProductPackagingModel.IsChanged;

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }

    partial void OnProductPackagingModelChanged(ProductPackagingModel oldValue, ProductPackagingModel newValue)
    {
        // The handler is detached before disposal, so a discarded model can no longer refresh
        // Save.
        if (oldValue is not null)
        {
            oldValue.PropertyChanged -= ProductPackagingModel_PropertyChanged;
            oldValue?.Dispose();
        }

        if (newValue is not null)
        {
            newValue.PropertyChanged += ProductPackagingModel_PropertyChanged;
        }
    }
}
