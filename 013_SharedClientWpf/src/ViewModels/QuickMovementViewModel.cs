/*
 * Builds a quick movement of handling units to a destination location chosen from the terminal's
 * quick locations. A scanned barcode goes through the barcode processor; a valid handling unit id
 * has its available stock turned into document lines, and Save sends the distinct origin handling
 * unit ids to the document service, then starts a new empty document. Scans and saves run through
 * ExecuteExclusiveAsync, which shares a semaphore and an async-local depth counter so only one
 * runs at a time and IsBusy follows it. Document line changes and destination selection drive the
 * CanExecute state of Cancel and Save.
 */
using Shared.Client.Managers;
using Shared.Client.Processors;
using Shared.Common.Dtos;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Client.ViewModels;
using Shared.Common.Util;
using Shared.Client.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Ui.Interfaces;
using Shared.Wpf.Interfaces;
using System.Collections.ObjectModel;
using Shared.Ui.Enums;

namespace Shared.Client.Wpf.ViewModels;

public partial class QuickMovementViewModel :
    ViewModelBase, ITextInputHandler
{
    // Simple per-instance gate
    private readonly SemaphoreSlim _operationGate = new(1, 1);

    // Tracks re-entrancy on the same async flow
    private readonly AsyncLocal<int> _exclusiveDepth = new();

    private readonly IEntityEventStore _entityEventStore;
    private readonly SessionManager _sessionManager;
    private readonly BarcodeProcessor _barcodeProcessor;
    private readonly IDocumentService _documentService;
    private readonly IInventoryService _inventoryService;
    private readonly ILogger<QuickMovementViewModel> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;

    /// <summary>
    /// Replaced with a new model on each terminal refresh; Save reads its SeriesId.
    /// </summary>
    [ObservableProperty]
    private TerminalModel _terminal;

    [ObservableProperty]
    private DocumentModel _document = new DocumentModel();

    [ObservableProperty]
    private ObservableCollection<Location> _destinationLocations = new ObservableCollection<Location>();

    /// <summary>
    /// Changing the selection re-evaluates CanSave, so Save enables as soon as a destination is
    /// picked and lines exist.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private Location _selectedDestinationLocation;

    public QuickMovementViewModel()
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _barcodeProcessor = ServiceLocator.GetRequiredService<BarcodeProcessor>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<QuickMovementViewModel>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        // Terminal changes are only acted on once a terminal is loaded and the event's entity id
        // matches it; any other terminal's event is ignored.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Terminal, Guid>>(async evt =>
        {
            if (Terminal == null)
                return;

            if (Terminal.Id != evt.EntityId)
                return;

            await RefreshTerminal();
        });
    }

    /// <summary>
    /// Runs the action under the single-slot gate. The depth counter lives in an AsyncLocal, so an
    /// action that calls this again on its own async flow sees a depth above zero and runs
    /// directly; waiting on the gate it already holds would never return.
    /// </summary>
    private async Task ExecuteExclusiveAsync(
        Func<CancellationToken, Task> action,
        CancellationToken ct)
    {
        // Already inside an exclusive scope here → just run
        if (_exclusiveDepth.Value > 0)
        {
            // The nested path leaves the gate and IsBusy alone, so only the outermost scope
            // releases them.
            _exclusiveDepth.Value++;
            try
            {
                await action(ct);
            }
            finally
            {
                _exclusiveDepth.Value--;
            }
            return;
        }

        // First lock in this logical flow
        await _operationGate.WaitAsync(ct);
        // Set only after the gate is acquired; if the wait is cancelled nothing is held and
        // nothing has to be released.
        _exclusiveDepth.Value = 1;

        // IsBusy is set on the UI thread because it is bound to the view, while this method may
        // continue on another thread.
        await _uiThreadHelper.RunOnUIThreadAsync(() => { IsBusy = true; return Task.CompletedTask; });

        try
        {
            await action(ct);
        }
        finally
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() => { IsBusy = false; return Task.CompletedTask; });

            // Reset AFTER the operation completes
            _exclusiveDepth.Value = 0;
            // Released last, after IsBusy is cleared and the depth reset, so a waiting scan or
            // save starts from a clean state.
            _operationGate.Release();
        }
    }

    protected override async Task InitializeAsync()
    {
        try
        {
            await _barcodeProcessor.InitializeAsync();
            // The terminal must load first because it fills DestinationLocations, which the last
            // step reads; with no quick locations FirstOrDefault gives null, Save stays disabled
            // and scans are ignored.
            await RefreshTerminal();
            await RefreshDataAsync();
            await PrepareNewDocumentAsync();

            SelectedDestinationLocation = DestinationLocations.FirstOrDefault();
        }
        catch (Exception ex)
        {
            // Any failure in these steps, including a missing terminal id in the session, ends
            // initialization with this dialog.
            _messageDialogService.Show(
                ex.Message,
                $"Erro - TransportViewModel.InitializeAsync",
                MessageDialogButton.OK, MessageDialogIcon.None);
        }


    }

    protected async Task RefreshTerminal()
    {
        var result =
            await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value, TerminalUtil.QuickMovementIncludes);

        var terminal = result;

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Terminal = new TerminalModel(terminal);

            // A null quick-location list counts as empty, and entries without a Location are
            // dropped.
            var locations = (terminal.TerminalQuickLocations ?? new List<TerminalQuickLocation>())
                .Where(x => x.Location != null)
                .Select(x => x.Location!);
            // The existing collection is cleared and refilled rather than replaced, so the bound
            // instance stays the same.
            DestinationLocations.Clear();

            foreach (var location in locations)
            {
                DestinationLocations.Add(location);
            }
        });
    }

    protected async Task RefreshDataAsync()
    {
        await Task.WhenAll(
            RefreshLocationsAsync()
        );
    }

    protected async Task RefreshLocationsAsync()
    {
        await Task.WhenAll();
    }

    protected async Task PrepareNewDocumentAsync()
    {
        Document = new DocumentModel();
    }

    partial void OnDocumentChanged(DocumentModel oldValue, DocumentModel newValue)
    {
        // Unsubscribing keeps a discarded document's lines from still refreshing the commands;
        // subscribing the new one is what lets scans enable Save and Cancel.
        oldValue.DocumentLines.CollectionChanged -= DocumentLines_CollectionChanged;
        newValue.DocumentLines.CollectionChanged += DocumentLines_CollectionChanged;
        CancelCommand.NotifyCanExecuteChanged();
        SaveCommand.NotifyCanExecuteChanged();
    }

    private void DocumentLines_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        CancelCommand.NotifyCanExecuteChanged();
        SaveCommand.NotifyCanExecuteChanged();
    }

    protected bool Validate()
    {
        // Save can be invoked without going through CanSave, so the missing destination is checked
        // again with a visible message.
        if (SelectedDestinationLocation == null)
        {
            _messageDialogService.Show(
                "Armazem destino vazio ou inválido",
                "Erro validação",
                MessageDialogButton.OK, MessageDialogIcon.None);
            return false;
        }

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanCancel))]
    public async Task Cancel()
    {
        // Only a Yes answer resets; the document is replaced rather than its lines cleared, so
        // OnDocumentChanged rebinds the line handler.
        if (_messageDialogService.Show("Tem a certeza que quer limpar todas as linhas?",
                "Cancelar",
                MessageDialogButton.YesNo,
                MessageDialogIcon.None) == MessageDialogResult.Yes)
        {
            await PrepareNewDocumentAsync();
        }
    }

    public bool CanCancel()
    {
        // Cancel is only offered when there is at least one line to discard.
        if (Document.DocumentLines.Count == 0)
            return false;

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save()
    {
        if (!Validate())
            return;

        try
        {
            await ExecuteExclusiveAsync(async _ =>
            {
                // Several allocations can share one origin unit, for example two product lines from the
                // same unit, so each unit id is sent once. Taken inside the gate, so lines a pending scan
                // adds are moved too. A null origin unit or id throws here and is shown as an error.
                var handlingUnitIds = Document.DocumentLines
                    .SelectMany(line => line.DocumentLineAllocations)
                    .Select(allocation => allocation.OriginHandlingUnit!.Id!.Value)
                    .Distinct()
                    .ToList();

                // If the move throws, the new document below is never prepared, so the lines stay
                // for another attempt and the error is shown by the catch.
                await _documentService.MoveHandlingUnitsAsync(Terminal!.SeriesId!.Value,
                    SelectedDestinationLocation!.Id!.Value,
                    handlingUnitIds);

                await PrepareNewDocumentAsync();
                _toastManager.Show("Movimento Efetuado com sucesso");
            }, CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao incrementar produção");
            _messageDialogService.Show(
                $"Erro: {ex.Message}",
                "Erro Interno",
                MessageDialogButton.OK,
                MessageDialogIcon.Error
            );
        }
    }

    public bool CanSave()
    {
        // Both conditions are needed; for example, a selected destination with zero lines gives
        // false.
        if (SelectedDestinationLocation is null)
            return false;
        if (Document.DocumentLines.Count == 0)
            return false;
        return true;
    }

    public async Task HandleTextInputAsync(string text)
    {
        // All text input is treated as a barcode scan.
        await ProcessBarcodeAsync(text);
    }

    public async Task ProcessBarcodeAsync(string barcodeText)
    {
        // Without a destination, scans are dropped silently with no toast.
        if (SelectedDestinationLocation is null)
            return;

        try
        {
            await ExecuteExclusiveAsync(async _ =>
            {
                var parseResult = await _barcodeProcessor.ProcessOutgoing(barcodeText);
                // Only handling unit barcodes that carry an id are accepted; any other type is
                // rejected with a toast.
                if (parseResult.BarcodeType != BarcodeType.HandlingUnit || parseResult.HandlingUnitId is null)
                {
                    _toastManager.ShowError("Código de barras inválido");
                    return;
                }

                // A unit counts as already added when any allocation on any line has it as origin
                // unit, so the same unit is never scanned in twice.
                var exists = Document.DocumentLines
                    .Any(line => line.DocumentLineAllocations.Any(allocation =>
                        allocation.OriginHandlingUnit?.Id == parseResult.HandlingUnitId));

                if (exists)
                {
                    _toastManager.ShowError("Unidade de manuseio já adicionada");
                    return;
                }

                var stockLevels = await _inventoryService
                    .GetStockLevelsAsync(new InventoryFilter
                    {
                        HandlingUnitIds = new List<Guid> { parseResult.HandlingUnitId!.Value }
                    });

                // Only stock with Available above zero becomes lines; if the unit has none,
                // nothing is added and no message is shown.
                var lines = await DocumentUtil.GenerateLinesFromStockLevels(
                    stockLevels.Where(hu => hu.Available > 0).ToList(),
                    SelectedDestinationLocation,
                    _productService);

                foreach (var line in lines)
                {
                    // Each added line raises CollectionChanged, which refreshes Save and Cancel.
                    Document.DocumentLines.Add(new DocumentLineModel(line));
                }
                return;
            }, CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao processar código de barras");
            _messageDialogService.Show(
                $"Erro: {ex.Message}",
                "Erro Interno",
                MessageDialogButton.OK,
                MessageDialogIcon.Error
            );
        }
    }
}
