/*
 * Edits packaging print settings made up of three lists: active BOMs of active products that have
 * BOMs, active packing-centre locations with their parents, and active main production terminals
 * with their locations. The constructor starts loading all three in parallel without waiting, and
 * a load failure is logged, shown and raises RequestClose. Each list is refreshed by clearing and
 * refilling the same ObservableCollection on the UI thread, so existing bindings keep working.
 * Save packs all three collections into one update request, sends it, reloads everything and shows
 * a toast. On failure it shows every message in the exception's inner-exception chain.
 */
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// ViewModel for the packaging print settings
/// </summary>
public partial class JalmeRelPackagingPrintSettingsVM : ObservableObject
{
    #region [PROPERTIES]

    [ObservableProperty] private ObservableCollection<BOMModel> boms = [];
    [ObservableProperty] private ObservableCollection<Location> packingCentres = [];
    [ObservableProperty] private ObservableCollection<Terminal> productionTerminals = [];

    public Window? Window { get; set; } = null;

    /// <summary>
    /// Raised by Cancel and by a failed initialization; the owner of the window is expected to
    /// close it.
    /// </summary>
    public event Action? RequestClose;

    #endregion [PROPERTIES]

    #region [FIELDS]

    private readonly IJalmeRelService _jalmeRelService;
    private readonly ILocationService _locationService;
    private readonly ILogger<JalmeRelPackagingPrintSettingsVM> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;
    private readonly IUIThreadHelper _uiThreadHelper;

    #endregion [FIELDS]

    #region [CONSTRUCTORS]

    public JalmeRelPackagingPrintSettingsVM()
    {
        _jalmeRelService = ServiceLocator.GetRequiredService<IJalmeRelService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<JalmeRelPackagingPrintSettingsVM>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // Not awaited: the constructor returns while loading runs, and InitializeAsync handles its
        // own exceptions.
        InitializeAsync();
    }

    #endregion [CONSTRUCTORS]

    #region [METHODS]

    /// <summary>
    /// initialize data for the backoffice ViewModel.
    /// </summary>
    /// <returns></returns>
    private async Task InitializeAsync()
    {
        try
        {
            await RefreshDataAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao inicializar JalmeRelPackagingPrintSettingsVM");
            _messageDialogService.Show(ex.Message, "", MessageDialogButton.Ok, MessageDialogIcon.Error);

            // Close window
            RequestClose?.Invoke();
        }
    }

    /// <summary>
    /// Refresh data
    /// </summary>
    /// <returns></returns>
    protected async Task RefreshDataAsync()
    {
        // The three loads are independent and run concurrently; if any of them throws, WhenAll
        // rethrows into InitializeAsync or Save.
        Task[] tasks =
        [
            RefreshBoms(),
            RefreshPackingCentres(),
            RefreshProductionTerminals()
        ];

        await Task.WhenAll(tasks);
    }

    protected async Task RefreshBoms()
    {
        ProductFilter productFilter = new() { HasBOM = true, IsActive = true };
        // Including BOMs loads each product's BOM list in the same query, so the projection below
        // has data to flatten.
        string[] includeProperties = ["BOMs"];
        List<Product> products = await _productService.GetAllAsync(filter: productFilter, includes: includeProperties);
        // Each product is wrapped in a ProductModel, and its active BOMs (none if the list is
        // null) are given a back-reference to that wrapper and then flattened. Example: two
        // products with three and one active BOMs give four entries.
        List<BOMModel> boms = products.Select(p => new ProductModel(p)).SelectMany(product => (product.BOMs ?? []).Where(bom => bom.IsActive).Select(bom => { bom.Product = product; return bom; })).ToList();

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // The collection is cleared and refilled rather than replaced, so bound controls keep
            // the same instance; this runs on the UI thread because WPF-bound collections must be
            // changed there.
            Boms.Clear();
            foreach (BOMModel bom in boms)
            {
                Boms.Add(bom);
            }
        });
    }

    protected async Task RefreshPackingCentres()
    {
        // Only active locations whose type is the packing-centre type are loaded, with their
        // Parent included.
        LocationFilter filter = new() { IsActive = true, TypeIds = [LocationType.PackingCentreId] };
        string[] includeProperties = ["Parent"];
        List<Location> locations = await _locationService.GetAllAsync(filter: filter, includes: includeProperties);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            PackingCentres.Clear();
            foreach (Location location in locations)
            {
                PackingCentres.Add(location);
            }
        });
    }

    protected async Task RefreshProductionTerminals()
    {
        // Only active terminals flagged as main production terminals are loaded, with their
        // Location included.
        TerminalFilter filter = new() { IsActive = true, IsMainProductionTerminal = true };
        string[] includeProperties = ["Location"];
        List<Terminal> terminals = await _terminalService.GetAllAsync(filter: filter, includes: includeProperties);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            ProductionTerminals.Clear();
            foreach (Terminal terminal in terminals)
            {
                ProductionTerminals.Add(terminal);
            }
        });
    }

    /// <summary>
    /// Cancel the operation
    /// </summary>
    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke();
    }

    /// <summary>
    /// Save the changes
    /// </summary>
    [RelayCommand]
    private async Task Save()
    {
        try
        {
            // BOM models are turned back into entities, and the other two collections are copied
            // into new lists, so the request holds a snapshot of what is on screen.
            JalmeRelPackagingPrintSettingsUpdateRequest request = JalmeRelPackagingPrintSettingsUpdateRequest.Make(Boms.Select(b => b.GetEntity()).ToList(), [.. PackingCentres], [.. ProductionTerminals]);
            await _jalmeRelService.UpdatePackagingPrintSettingsAsync(request);
            // Reloading after the update makes the lists show the stored state instead of the
            // local edits.
            await RefreshDataAsync(); // Refresh to show updated data

            _toastManager.Show("Dados atualizados com sucesso", "Successo", "WindowArea");
        }
        catch (Exception ex)
        {
            StringBuilder stringBuilder = new();
            // Walks the exception chain from outer to inner, one line per message. Example: an
            // outer "A" wrapping "B" is shown as "Erro: A" followed by "B".
            while (ex != null)
            {
                stringBuilder.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }
            _messageDialogService.ShowError("Erro: " + stringBuilder, "Erro");
        }
    }

    #endregion [METHODS]
}
