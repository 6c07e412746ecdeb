/*
 * Backs a supplier edit window: it loads or creates one supplier, lets the user pick the product
 * types it supplies, check its VAT number against VIES, and link egg producer sites, then
 * validates and saves it. The constructor starts InitializeAsync, which fills the product-type and
 * country lists before a supplier is loaded or prepared, because both later steps look values up
 * in those lists. Edits set SupplierModel.IsChanged, which drives whether Save can run, and
 * LoadSupplierAsync clears it again after every load or save. Commands for create, duplicate,
 * delete and first/previous/next/last navigation all end by replacing SupplierModel.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;
using System.Windows;
using Backoffice.Services;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class SupplierDetailVM : ObservableObject
{
    private readonly SupplierValidator _supplierValidator = new();

    private readonly ICountryService _countryService;
    private readonly IEggProducerSiteService _eggProducerSiteService;
    private readonly ILogger<SupplierDetailVM> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductTypeService _productTypeService;
    private readonly ISupplierService _supplierService;
    private readonly IToastManager _toastManager;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly VIESService _viesService;

    /// <summary>
    /// Owner passed to the VIES confirmation and site search dialogs; while it is null those
    /// dialogs open without an owner.
    /// </summary>
    public Window? Window { get; set; }

    /// <summary>
    /// Assigning a new model re-evaluates Delete, Duplicate and Save, and runs
    /// OnSupplierModelChanged, which moves the change handler from the old model to the new one.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private SupplierModel _supplierModel = new SupplierModel();

    [ObservableProperty]
    private ObservableCollection<Country> _countries = new();

    [ObservableProperty]
    private ObservableCollection<SelectableItem<ProductType>> _selectableProductTypes = new ();

    /// <summary>
    /// Setting this re-evaluates whether RemoveEggProducerSiteCommand can run.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveEggProducerSiteCommand))]
    private EggProducerSiteModel? _selectedEggProducerSite;

    /// <summary>
    /// Computed, so it raises no change notice of its own; the collection and item handlers below
    /// raise it. It is true when at least one selected product type has the code "rawegg".
    /// </summary>
    public bool SuppliesEggs => SelectableProductTypes.Any(x => x.Item.Code == "rawegg" && x.IsSelected);

    /// <summary>
    /// Raised by Cancel and when initialization fails, so the window can close itself.
    /// </summary>
    public event Action? RequestClose;

    public SupplierDetailVM(Guid? supplierId = null)
    {
        _countryService = ServiceLocator.GetRequiredService<ICountryService>();
        _eggProducerSiteService = ServiceLocator.GetRequiredService<IEggProducerSiteService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<SupplierDetailVM>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _supplierService = ServiceLocator.GetRequiredService<ISupplierService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _viesService = ServiceLocator.GetRequiredService<VIESService>();

        // Subscribed before InitializeAsync fills the list, so every added item gets its property
        // handler through the CollectionChanged event.
        SelectableProductTypes.CollectionChanged += SelectableProductTypes_CollectionChanged;

        // Not awaited: the view model is usable at once, and InitializeAsync catches its own
        // errors.
        _ = InitializeAsync(supplierId);
    }

    private async Task InitializeAsync(Guid? supplierId)
    {
        try
        {
            await RefreshDataAsync();

            // A null id means a new record; PrepareNewSupplier needs Countries to be filled
            // already because it looks up the "PT" country.
            if (supplierId == null)
            {
                PrepareNewSupplier();
                
                return;
            }

            await LoadSupplierAsync(supplierId.Value);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao carregar fornecedor");

            _messageDialogService.Show(
                $"Erro ao carregar fornecedor: {ex.Message}",
                "Erro",
                MessageDialogButton.OK,
                MessageDialogIcon.Error);

            // Any failure while loading, including a missing supplier or no "PT" country, shows
            // the error and then asks the window to close.
            RequestClose?.Invoke();
        }
    }

    private async Task RefreshDataAsync()
    {
        var productTypes = await _productTypeService.GetAllAsync();

        // Clear raises a reset notice; the Add calls after it raise notices that attach handlers
        // to the new items.
        SelectableProductTypes.Clear();

        foreach (var productType in productTypes)
        {
            SelectableProductTypes.Add(new SelectableItem<ProductType>(productType));
        }

        await Task.WhenAll(RefreshCountriesAsync());
    }

    private async Task RefreshCountriesAsync()
    {
        var countries = await _countryService.GetAllAsync();
        
        // The country list is rebuilt on the UI thread because Countries is a bound collection.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Countries.Clear();
            var selectedCountryId = SupplierModel.Country?.Id;

            foreach (var country in countries)
            {
                Countries.Add(country);
            }

            // Looks the previous selection up again by id, so the model holds an instance from the
            // new Countries list; if that id is no longer present the country becomes null.
            SupplierModel.Country = selectedCountryId == null 
                ? null 
                : Countries.FirstOrDefault(u => u.Id == selectedCountryId);
        });
    }

    private void PrepareNewSupplier()
    {
        // First throws when no country has Iso2 "PT", which InitializeAsync turns into an error
        // dialog.
        var supplier = new SupplierModel()
        {
            Country = Countries.First(x => x.Iso2 == "PT"),
            IsActive = true
        };
        SupplierModel = supplier;

        // Clears every product-type tick left from the previous record.
        foreach (var item in SelectableProductTypes)
        {
            item.IsSelected = false;
        }
    }

    private void DuplicateSupplier()
    {
        // Works on the entity copy of the current model: the id is cleared so it saves as a new
        // record, and Code and VatNumber are blanked. Product-type ticks are not touched here, so
        // they carry over to the copy.
        var supplier = SupplierModel.GetEntity();

        supplier.Id = null;
        supplier.Name = supplier.Name + " (copia)";
        supplier.Code = string.Empty;
        supplier.VatNumber = string.Empty;

        SupplierModel = new SupplierModel(supplier);
    }

    private async Task LoadSupplierAsync(Guid supplierId)
    {
        var supplier = await _supplierService.FindByIdAsync(supplierId, SupplierUtil.EditIncludes) 
                          ?? throw new Exception("Fornecedor não encontrado");

        if (supplier.CountryId != null)
        {
            // Links the country to the matching instance in Countries; if none matches it becomes
            // null.
            supplier.Country = Countries.FirstOrDefault(c => c.Id == supplier.CountryId);
        }

        SupplierModel = new SupplierModel(supplier);

        // Builds the set of linked product-type ids, skipping links with a null id; a null link
        // list gives an empty set, so every tick is cleared.
        var selectedTypeIds = supplier.SupplierProductTypes?
            .Select(spt => spt.ProductTypeId)
            .Where(id => id != null)
            .Select(id => id!.Value)
            .ToHashSet() ?? new HashSet<Guid>();

        foreach (var item in SelectableProductTypes)
        {
            item.IsSelected = selectedTypeIds.Contains(item.Item.Id!.Value);
        }

        // Must come last: setting IsSelected above fires OnSelectableProductTypePropertyChanged,
        // which marks the model changed, so a freshly loaded record would otherwise look edited.
        SupplierModel.IsChanged = false;
    }

    partial void OnSupplierModelChanged(SupplierModel? oldValue, SupplierModel newValue)
    {
        if (oldValue != null)
        {
            oldValue.PropertyChanged -= SupplierModel_PropertyChanged;
            // The old model is disposed here, so it must not be used after being replaced.
            oldValue.Dispose();
        }

        if (newValue != null)
        {
            newValue.PropertyChanged += SupplierModel_PropertyChanged;
        }
    }

    private void SupplierModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(SupplierModel.IsChanged))
        {
            // Keeps the Save button in step with the dirty flag; the attribute on the property
            // only covers replacing the whole model.
            SaveCommand.NotifyCanExecuteChanged();
        }
    }

    private void SelectableProductTypes_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems != null)
        {
            foreach (SelectableItem<ProductType> item in e.OldItems)
            {
                item.PropertyChanged -= OnSelectableProductTypePropertyChanged;
            }
        }

        if (e.NewItems != null)
        {
            foreach (SelectableItem<ProductType> item in e.NewItems)
            {
                item.PropertyChanged += OnSelectableProductTypePropertyChanged;
            }
        }

        // Any add, remove or reset may change whether a "rawegg" type is present.
        OnPropertyChanged(nameof(SuppliesEggs));
    }

    private void OnSelectableProductTypePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender == null)
        {
            return;
        }

        // Any property change on a product-type item counts as an edit, not only IsSelected.
        SupplierModel.IsChanged = true;

        if (e.PropertyName == nameof(SelectableItem<>.IsSelected))
        {
            OnPropertyChanged(nameof(SuppliesEggs));
        }
    }

    [RelayCommand]
    private async Task VatCheckVies()
    {
        // Without a country there is no country code to send, so the check does nothing.
        if (SupplierModel.Country == null)
        {
            return;
        }

        // A null result means the request failed; a Name of "---" is reported as an invalid
        // taxpayer; a blank name means no data was returned.
        var result = await _viesService.TryCheckVatAsync(SupplierModel.Country.Iso2, SupplierModel.VatNumber);

        if (result == null)
        {
            _messageDialogService.Show(
                "Ocurreu um erro ao tentar obter os dados",
                "Erro VIES",
                MessageDialogButton.OK,
                MessageDialogIcon.Error);

            return;
        }

        if (result.Name == "---")
        {
            _messageDialogService.Show(
                "Contribuinte inválido",
                "Dados VIES",
                MessageDialogButton.OK,
                MessageDialogIcon.Warning);

            return;
        }

        if (string.IsNullOrWhiteSpace(result.Name))
        {
            _messageDialogService.Show(
                "Dados não disponíveis no VIES",
                "Dados VIES",
                MessageDialogButton.OK,
                MessageDialogIcon.Warning);

            return;
        }

        // Address, city and postal code are shown one per line in the confirmation dialog.
        var addressData = 
            result.Address + Environment.NewLine +
            result.City + Environment.NewLine +
            result.PostalCode ;

        var dialog = new ViesConfirmationDialog(result.VatNumber, result.Name, addressData)
        {
            Owner = Window
        };

        // Fields are overwritten only when the dialog returns true; closing or cancelling leaves
        // the model as it is.
        if (dialog.ShowDialog() != true)
        {
            return;
        }

        // Only the name and address fields are copied; the VAT number typed by the user stays as
        // entered.
        SupplierModel.Name = result.Name;
        SupplierModel.Address = result.Address;
        SupplierModel.City = result.City;
        SupplierModel.PostalCode = result.PostalCode;
    }

    [RelayCommand]
    private async Task SearchEggProducerSite()
    {
        try
        {
            // Sites already linked are excluded from the search; this assumes each linked site has
            // an id.
            List<Guid> ignoredIds = SupplierModel.EggProducerSites.Select(eps => eps.Id!.Value).Distinct().ToList();

            EggProducerSiteFilter filter = new()
            {
                EggProducerTypeCode = EggProducerTypeCode.Producer,
                ExcludedIds = ignoredIds,
                SupplierIdFilter = new()
                {
                    IncludedValues = SupplierModel.Id != null
                        ? [SupplierModel.Id.Value]
                        : [],
                    Nulls = NullMatchMode.In
                },
                IsActive = true
            };

            var dialog = new EggProducerSiteSearchWindow(filter)
            {
                Owner = Window
            };
            bool? result = dialog.ShowDialog();
            if (result == true && dialog.Result is Guid selectedId)
            {
                EggProducerSite? eggProducerSite =
                    await _eggProducerSiteService.FindByIdAsync(selectedId, ["EggProductionSystem"]);
                // The link list is checked again after the dialog, so picking an already linked
                // site adds nothing.
                if (eggProducerSite != null && !SupplierModel.EggProducerSites.Any(eps => eps.Id == eggProducerSite.Id))
                {
                    EggProducerSiteModel selectedEggProducerSite = new (eggProducerSite);
                    SupplierModel.EggProducerSites.Add(selectedEggProducerSite);
                    // The new site becomes the selection, which also enables the remove command.
                    SelectedEggProducerSite = selectedEggProducerSite;
                }
            }
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Error while selecting an egg producer site in the supplier detail window.");
            _messageDialogService.ShowError("An error has occurred while selecting the egg producer site.");
        }
    }

    [RelayCommand(CanExecute = nameof(CanRemoveEggProducerSite))]
    private void RemoveEggProducerSite()
    {
        if (SelectedEggProducerSite == null)
        {
            return;
        }

        int removalIndex = SupplierModel.EggProducerSites.IndexOf(SelectedEggProducerSite);
        if (removalIndex < 0)
        {
            return;
        }

        SupplierModel.EggProducerSites.RemoveAt(removalIndex);

        // Selection moves to the item that took the removed one's place, or to the new last item.
        // Example: three sites, index 2 removed, two remain, Min(2, 1) = 1 selects the last one;
        // removing the only site clears the selection.
        SelectedEggProducerSite = SupplierModel.EggProducerSites.Count == 0
            ? null
            : SupplierModel.EggProducerSites[Math.Min(removalIndex, SupplierModel.EggProducerSites.Count - 1)];
    }

    private bool CanRemoveEggProducerSite()
    {
        return SelectedEggProducerSite != null;
    }

    protected bool Validate(Supplier supplier)
    {
        // Rule checks only; the code's uniqueness is checked afterwards in ValidateDatabase.
        ValidationResult validator = SupplierValidator.Validate(supplier);
        if (!validator.IsValid)
        {
            _messageDialogService.ShowError(validator.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    protected async Task<bool> ValidateDatabase(Supplier supplier)
    {
        var entity = await _supplierService.FindByCodeAsync(supplier.Code);
        // A stored supplier with the same code and a different id blocks the save. For a new
        // supplier the id is null, so any match blocks it.
        if (entity != null && entity.Id != supplier.Id)
        {
            _messageDialogService.Show("Código já existe", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save()
    {
        Supplier supplier = SupplierModel.GetEntity();
        // Product-type links are rebuilt from the ticked items on every save; for a new supplier
        // SupplierId is still null at this point.
        supplier.SupplierProductTypes = SelectableProductTypes
            .Where(x => x.IsSelected)
            .Select(x => new SupplierProductType { ProductTypeId = x.Item.Id, SupplierId = supplier.Id })
            .ToList();

        if (!Validate(supplier))
        {
            return;
        }

        if (!await ValidateDatabase(supplier))
        {
            return;
        }

        // Chosen before saving, while a null id still means the record is being created.
        string message = supplier.Id == null ? "Registo Criado!" : "Registo Atualizado!";

        try
        {
            Guid newSupplierId = await _supplierService.SaveAsync(supplier);
            // Reloading by the returned id shows the stored state and clears IsChanged, which
            // disables Save until the next edit.
            await LoadSupplierAsync(newSupplierId);

            _toastManager.Show(message, "Successo", "WindowArea");
        }
        catch (Exception exception)
        {
            StringBuilder builder = new();
            // Collects the messages of the exception and all its inner exceptions, one per line;
            // the loop ends when InnerException is null.
            while (exception != null)
            {
                builder.AppendLine(exception.Message);
                exception = exception.InnerException!;
            }
                
            _messageDialogService.ShowError("Erro: " + builder, "Erro");
        }
    }

    private bool CanSave()
    {
        // Re-checked whenever IsChanged changes or SupplierModel is replaced.
        return SupplierModel.IsChanged;
    }

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    [RelayCommand]
    private void New()
    {
        PrepareNewSupplier();
    }

    /// <summary>
    /// Duplicate and Delete need a stored record, which is one with an id.
    /// </summary>
    private bool CanDuplicate() => SupplierModel.Id != null;

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateSupplier();
    }

    private bool CanDelete() => SupplierModel.Id != null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        var result = _messageDialogService.Show(
            "Tem a certeza que quer apagar este fornecedor?",
            "Confirmação",
            MessageDialogButton.OKCancel,
            MessageDialogIcon.Question);

        if (result != MessageDialogResult.OK)
        {
            return;
        }

        try
        {
            await _supplierService.DeleteAsync(SupplierModel.GetEntity());
            // After a successful delete the window switches to a blank new supplier.
            PrepareNewSupplier();
        }
        catch (Exception exception)
        {
            _messageDialogService.Show(
                $"Erro ao apagar fornecedor: {exception.Message}",
                "Apagar Fornecedor",
                MessageDialogButton.OK,
                MessageDialogIcon.Error);
        }
    }

    [RelayCommand]
    private async Task First()
    {
        var first = await _supplierService.GetFirstAsync();

        // Does nothing when there is no supplier or the first one is already shown; Last does the
        // same.
        if (first == null || first.Id == SupplierModel.Id)
            return;

        await LoadSupplierAsync(first.Id!.Value);
    }

    [RelayCommand]
    private async Task Next()
    {
        // Next and Previous need a stored current record to step from; when the service returns
        // the same record or none, nothing changes.
        if (SupplierModel.Id == null)
            return;

        var next = await _supplierService.GetNextAsync(SupplierModel.Id.Value);

        if (next == null || next.Id == SupplierModel.Id)
            return;

        await LoadSupplierAsync(next.Id!.Value);
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (SupplierModel.Id == null)
            return;

        var previous =
            await _supplierService.GetPreviousAsync(SupplierModel.Id.Value);

        if (previous == null || previous.Id == SupplierModel.Id)
            return;

        await LoadSupplierAsync(previous.Id!.Value);
    }

    [RelayCommand]
    private async Task Last()
    {
        var last = await _supplierService.GetLastAsync();

        if (last == null || last.Id == SupplierModel.Id)
            return;

        await LoadSupplierAsync(last.Id!.Value);
    }
}
