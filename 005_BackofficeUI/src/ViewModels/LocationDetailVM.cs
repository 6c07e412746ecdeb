/*
 * Drives a WPF detail form for creating, editing, duplicating, deleting and browsing locations,
 * backed by location, type, country and egg producer site services. Construction starts loading
 * the parent, type and country lists together, and only after all three finish does it build a
 * blank model or load a stored one, because both steps look up entries in those lists. Each time
 * LocationModel is replaced, the form's visibilities are recomputed from the location type and a
 * handler is attached so that changing the type recomputes them again. The commands save, delete
 * and step through records by reloading through LoadLocationAsync.
 */
namespace Backoffice.UI.ViewModels;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.ComponentModel;
using System.Text;
using System.Windows;
using Views;

public partial class LocationDetailVM : ObservableObject
{
    private readonly ICountryService _countryService;
    private readonly IEggProducerSiteService _eggProducerSiteService;
    private readonly LocationValidator _locationValidator = new();
    private readonly ILocationService _locationService;
    private readonly ILocationTypeService _locationTypeService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Replacing the model raises IsNew and re-evaluates whether Duplicate and Delete can run, so
    /// both commands become disabled whenever the model has no Id.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyPropertyChangedFor(nameof(IsNew))]
    public partial LocationModel LocationModel { get; set; } = new();
    [ObservableProperty]
    public partial List<Location> ParentLocations { get; set; } = [];
    [ObservableProperty]
    public partial List<LocationType> LocationTypes { get; set; } = [];
    [ObservableProperty]
    public partial List<Country> Countries { get; set; } = [];
    [ObservableProperty]
    public partial Visibility ParentVisible { get; set; }
    [ObservableProperty]
    public partial Visibility AddressVisible { get; set; }
    [ObservableProperty]
    public partial Visibility EdiTabVisible { get; set; } = Visibility.Collapsed;
    [ObservableProperty]
    public partial Visibility EggProducerCodeVisible { get; set; }
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PackingCentreAltCodeVisible))]
    public partial Visibility PackingCentreCodeVisible { get; set; }
    /// <summary>
    /// Always mirrors PackingCentreCodeVisible; its change notification is raised from that
    /// property's attribute.
    /// </summary>
    public Visibility PackingCentreAltCodeVisible => PackingCentreCodeVisible;
    [ObservableProperty]
    public partial Visibility WarehouseFunctionsVisible { get; set; } = Visibility.Collapsed;

    public bool IsNew => !LocationModel.Id.HasValue;

    public Window? Window { get; set; }
    public event Action? RequestClose;

    /// <summary>
    /// Services are resolved from the service locator, and loading starts without being awaited.
    /// InitializeAsync catches its own exceptions and shows them in a dialog, so the constructor
    /// returns before any data arrives.
    /// </summary>
    public LocationDetailVM(Guid? locationId = null)
    {
        _countryService = ServiceLocator.GetRequiredService<ICountryService>();
        _eggProducerSiteService = ServiceLocator.GetRequiredService<IEggProducerSiteService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _locationTypeService = ServiceLocator.GetRequiredService<ILocationTypeService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        _ = InitializeAsync(locationId);
    }

    /// <summary>
    /// The lists must be filled first. PrepareNewLocation and LoadLocationAsync call First on them,
    /// which throws if no match exists, and that error ends up in the catch below.
    /// </summary>
    private async Task InitializeAsync(Guid? locationId)
    {
        try
        {
            await RefreshDataAsync();

            if (locationId == null)
            {
                PrepareNewLocation();
            }
            else
            {
                await LoadLocationAsync((Guid)locationId);
            }
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro");
        }
    }

    /// <summary>
    /// The three loads run concurrently. Each one writes its own list on the UI thread.
    /// </summary>
    protected async Task RefreshDataAsync()
    {
        Task[] tasks =
        [
            RefreshParentLocations(),
            RefreshLocationTypes(),
            RefreshCountries()
        ];

        await Task.WhenAll(tasks);
    }

    /// <summary>
    /// Only root locations are offered as parents. The data is fetched off the UI thread, and the
    /// list and selection are then updated on it.
    /// </summary>
    protected async Task RefreshParentLocations()
    {
        LocationFilter filter = new() { IsRoot = true };
        List<Location> parentLocations = await _locationService.GetAllAsync(filter: filter);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // The selection is remembered by Id, so the refilled list can supply the matching new
            // instance. If that Id is no longer present, Parent becomes null.
            var selectedParentId = LocationModel.Parent?.Id;

            ParentLocations.Clear();
            foreach (Location item in parentLocations)
            {
                ParentLocations.Add(item);
            }

            // Assigning a new list instance makes the generated setter raise PropertyChanged.
            // Reassigning the same list would compare equal and notify nothing.
            ParentLocations = [.. ParentLocations];

            LocationModel.Parent = selectedParentId is null
                ? null
                : ParentLocations.FirstOrDefault(u => u.Id == selectedParentId);
        });
    }

    /// <summary>
    /// Unlike the other two loaders, this one fetches inside the UI-thread callback. The list is
    /// cleared before the await completes.
    /// </summary>
    protected async Task RefreshLocationTypes()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            LocationTypes.Clear();

            List<LocationType> locationTypesUpdated = await _locationTypeService.GetAllAsync();

            // Save selection
            var selectedLocationTypeId = LocationModel.Type?.Id;

            // Clear to force UI update
            LocationModel.Type = null;

            // Fill the combo list
            foreach (LocationType item in locationTypesUpdated)
            {
                LocationTypes.Add(item);
            }

            LocationTypes = [.. LocationTypes];

            // Restore selection
            if (selectedLocationTypeId != null)
            {
                // If the saved type Id is no longer returned by the service, Type stays null, and
                // RefreshVisibilities falls back to its root-type defaults.
                LocationModel.Type = LocationTypes
                    .FirstOrDefault(u => u.Id == selectedLocationTypeId);
            }
        });
    }

    /// <summary>
    /// Uses the synchronous RunOnUIThread and does not await it.
    /// </summary>
    protected async Task RefreshCountries()
    {
        var countriesUpdated = await _countryService.GetAllAsync();

        _uiThreadHelper.RunOnUIThread(() =>
        {
            Countries.Clear();

            // Save selection
            var selectedCountryId = LocationModel.Country?.Id;

            // Clear to force UI update
            LocationModel.Country = null;

            // Fill the combo list
            foreach (var item in countriesUpdated)
            {
                Countries.Add(item);
            }

            Countries = [.. Countries];

            // Restore selection
            if (selectedCountryId != null)
            {
                LocationModel.Country = Countries
                    .FirstOrDefault(u => u.Id == selectedCountryId);
            }
        });
    }

    /// <summary>
    /// The new model defaults to the first root location type and the country whose Iso2 is "PT".
    /// First throws if either is missing from the loaded lists.
    /// </summary>
    protected void PrepareNewLocation()
    {
        LocationModel = new LocationModel
        {
            Type = LocationTypes.First(l => l.IsRoot == true),
            Country = Countries.First(c => c.Iso2 == "PT")
        };

        RefreshVisibilities();

        // The handler is attached after RefreshVisibilities, so the Type assigned in the
        // initializer is covered by the explicit call above.
        LocationModel.PropertyChanged += LocationModel_PropertyChanged;
    }

    /// <summary>
    /// Copies the current record into a new unsaved model. A null Id makes the next save insert
    /// instead of update, and Code is cleared for the copy.
    /// </summary>
    private void DuplicateLocation()
    {
        var locationData = LocationModel.GetEntity();

        // Remove identifier to trigger adding, insert "(duplicate)" on name
        locationData.Id = null;
        locationData.Code = string.Empty;
        locationData.Name += " (copia)";

        LocationModel = new LocationModel(locationData);

        RefreshVisibilities();

        LocationModel.PropertyChanged += LocationModel_PropertyChanged;
    }

    protected async Task LoadLocationAsync(Guid locationId)
    {
        // Type, Parent and Country are replaced with the instances held in the combo lists, so
        // each selected item is one of the list's own objects. First throws if an Id is not
        // present, for example a parent that is not among the root locations loaded earlier.
        Location location = await _locationService.FindByIdAsync(locationId, LocationUtil.EditIncludes)
                            ?? throw new Exception("Local não encontrado");

        if (location.TypeId != null)
        {
            location.Type = LocationTypes.First(
                l => l.Id == location.TypeId
            );
        }

        if (location.ParentId != null)
        {
            location.Parent = ParentLocations.First(
                l => l.Id == location.ParentId
            );
        }

        if (location.CountryId != null)
        {
            location.Country = Countries.First(
                c => c.Id == location.CountryId
            );
        }

        LocationModel = new LocationModel(location);

        RefreshVisibilities();

        LocationModel.PropertyChanged += LocationModel_PropertyChanged;
    }

    /// <summary>
    /// Only a change of Type affects the form layout, so every other property change is ignored.
    /// </summary>
    private void LocationModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(LocationModel.Type))
        {
            RefreshVisibilities();
        }
    }

    /// <summary>
    /// With no type set, the defaults behave like a root type: the parent is hidden, the address is
    /// shown, and the egg, packing centre, warehouse and EDI sections are hidden.
    /// </summary>
    protected void RefreshVisibilities()
    {
        bool isRootType = true;
        bool producesEggs = false;
        bool hasStock = false;
        bool isPackingCentre = false;

        if (LocationModel.Type != null)
        {
            isRootType = LocationModel.Type.IsRoot;
            producesEggs = LocationModel.Type.ProducesEggs;
            hasStock = LocationModel.Type.HasStock;
            // Packing centres are identified by the type's Code value, not by a flag.
            isPackingCentre = LocationModel.Type.Code == "packing_centre";
        }

        // Non root type should have a parent
        ParentVisible = isRootType
            ? Visibility.Collapsed : Visibility.Visible;
        AddressVisible = isRootType
            ? Visibility.Visible : Visibility.Collapsed;

        EggProducerCodeVisible = producesEggs
            ? Visibility.Visible : Visibility.Collapsed;

        PackingCentreCodeVisible = isPackingCentre
            ? Visibility.Visible : Visibility.Collapsed;

        WarehouseFunctionsVisible = hasStock
            ? Visibility.Visible : Visibility.Collapsed;

        EdiTabVisible = hasStock
            ? Visibility.Visible : Visibility.Collapsed;
    }

    [RelayCommand]
    private void EggProducerSiteClear()
    {
        LocationModel.EggProducerSite = null;
    }

    [RelayCommand]
    private async Task EggProducerSiteSearch()
    {
        // Only active egg farms are searched, and the site already linked is excluded, so it is
        // not offered again.
        var filter = new EggProducerSiteFilter
        {
            EggProducerTypeCode = Shared.Common.Enums.EggProducerTypeCode.EggFarm,
            ExcludedIds = LocationModel.EggProducerSite != null
                ? [(Guid)LocationModel.EggProducerSite!.Id!]
                : null,
            IsActive = true
        };

        // The dialog is modal and owned by the hosting Window.
        EggProducerSiteSearchWindow window = new(filter) { Owner = Window };
        bool? result = window.ShowDialog();

        // Any dialog result other than null is accepted, provided the window exposes a Guid. The
        // full site is then fetched, and if it no longer exists the current link is kept.
        if (result is not null && window.Result is Guid eggProducerSiteId)
        {
            var eggProducerSite = await _eggProducerSiteService.FindByIdAsync(eggProducerSiteId);
            if (eggProducerSite is null)
            {
                return;
            }

            LocationModel.EggProducerSite = eggProducerSite;
        }
    }

    protected bool Validate(Location location)
    {
        // Uses the static LocationValidator.Validate. On failure the reason is shown and the
        // caller stops.
        ValidationResult validation = LocationValidator.Validate(location);

        if (!validation.IsValid)
        {
            _messageDialogService.ShowError($"{validation.Reason}", "Erro Validação");
            return false;
        }

        return true;
    }

    [RelayCommand]
    public async Task Save()
    {
        // The message is chosen from the entity's Id before saving: a null Id means a record is
        // being created.
        Location newLocation = LocationModel.GetEntity();

        if (!Validate(newLocation))
        {
            return;
        }

        // Backup id to set message
        string message = newLocation.Id == null
            ? "Registo Criado!"
            : "Registo Atualizado!";

        try
        {
            Guid locationId = await _locationService.SaveAsync(newLocation);

            // Refresh prepared data
            await LoadLocationAsync(locationId);

            _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
        }
        catch (Exception ex)
        {
            StringBuilder sbException = new();
            // Walks the InnerException chain and collects one message line per level. For an outer
            // error wrapping one inner error, two lines are shown.
            while (ex is not null)
            {
                sbException.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }
            _messageDialogService.ShowError($"Erro: {sbException}", "Erro");
        }
    }

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    [RelayCommand]
    private void New() => PrepareNewLocation();

    private bool CanDuplicate() => LocationModel.Id != null;

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate() => DuplicateLocation();

    private bool CanDelete() => LocationModel.Id != null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        // Nothing is deleted unless the user answers Yes.
        MessageDialogResult response = _messageDialogService.Show("Tem a certeza que quer apagar este local?",
            "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Warning);

        if (response != MessageDialogResult.Yes)
        {
            return;
        }

        try
        {
            await _locationService.DeleteAsync(LocationModel.GetEntity());

            // After a successful delete, the form resets to a blank new location.
            PrepareNewLocation();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao apagar local: {ex.Message}", "Apagar Local",
                MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    [RelayCommand]
    private async Task First()
    {
        Location? first = await _locationService.GetFirstAsync();

        // The reload is skipped when the service returns the record already shown.
        if (first is not null && first.Id != LocationModel.Id)
        {
            await LoadLocationAsync(first.Id!.Value);
        }
    }

    [RelayCommand]
    private async Task Next()
    {
        // Next and Previous need a saved record to step from. For an unsaved model they do
        // nothing.
        if (LocationModel.Id == null)
        {
            return;
        }

        Location? next = await _locationService.GetNextAsync((Guid)LocationModel.Id! );
        if (next is not null && next.Id != LocationModel.Id)
        {
            await LoadLocationAsync(next.Id!.Value);
        }
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (LocationModel.Id == null)
        {
            return;
        }

        Location? previous = await _locationService.GetPreviousAsync((Guid)LocationModel.Id);
        if (previous is not null && previous.Id != LocationModel.Id)
        {
            await LoadLocationAsync(previous.Id!.Value);
        }
    }

    [RelayCommand]
    private async Task Last()
    {
        // Like First, this does not depend on the current record and skips the reload when it is
        // already displayed.
        Location? last = await _locationService.GetLastAsync();

        if (last is not null && last.Id != LocationModel.Id)
        {
            await LoadLocationAsync(last.Id!.Value);
        }
    }
}
