/*
 * A WPF dialog lets the user pick a printer, a pallet-label report and some handling units taken
 * from one document's line allocations, then sends those units' identifiers for printing. The
 * constructor resolves its services, wires change handlers and starts loading without awaiting it,
 * so a load failure surfaces only as a message box raised on the UI thread. Printers, reports and
 * handling units load in parallel, and each one moves its collection update onto the UI thread. A
 * change to any item's IsSelected raises HasAnySelectedItems, which re-evaluates ConfirmCommand.
 * Confirm is enabled only with a printer, a report and at least one selected unit.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Client.Services;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Reporting.Interfaces;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views.Dialogs;

[ObservableObject]
public partial class PalletLabelsPrintDialog : BackofficeWindow
{
    public string? Result;
    private readonly IDocumentService _documentService;
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly IPrintingService _printingService;
    private readonly IReportFileService _reportFileService;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly Guid _documentId;
    [ObservableProperty] public partial ObservableCollection<string> Printers { get; set; } = new();
    [ObservableProperty] public partial ObservableCollection<ReportFile> Reports { get; set; } = new();
    [ObservableProperty] public partial ObservableCollection<SelectableItem<HandlingUnit>> HandlingUnits { get; set; } = new();

    /// <summary>
    /// This is recomputed on every read and has no backing field, so its change notification is
    /// raised by hand from OnSelectableItemPropertyChanged.
    /// </summary>
    public bool HasAnySelectedItems => HandlingUnits.Any(i => i.IsSelected);

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial string? SelectedPrinter { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial ReportFile? SelectedReport { get; set; }
    public PalletLabelsPrintDialog(Guid documentId)
    {
        InitializeComponent();
        DataContext = this;
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _printingService = ServiceLocator.GetRequiredService<IPrintingService>();
        _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _documentId = documentId;
        // Both handlers are attached before loading starts, so units added during the load are
        // already tracked for selection changes.
        PropertyChanged += PalletLabelsPrintDialog_PropertyChanged;
        HandlingUnits.CollectionChanged += HandlingUnits_CollectionChanged;
        // The continuation runs only when the load faults, and GetBaseException unwraps the
        // AggregateException to show the innermost message.
        LoadDataAsync().ContinueWith(t => _uiThreadHelper.RunOnUIThread(() => MessageBox.Show($"Erro ao carregar os dados: {t.Exception!.GetBaseException().Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error)), TaskContinuationOptions.OnlyOnFaulted);
    }

    /// <summary>
    /// The hand-raised HasAnySelectedItems notification is passed on to the command here, because
    /// NotifyCanExecuteChangedFor covers only the generated properties.
    /// </summary>
    private void PalletLabelsPrintDialog_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(HasAnySelectedItems))
        {
            ConfirmCommand.NotifyCanExecuteChanged();
        }
    }

    /// <summary>
    /// Each unit is subscribed when it is added and unsubscribed when it is removed, so selection
    /// changes keep flowing into HasAnySelectedItems.
    /// </summary>
    private void HandlingUnits_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems != null)
        {
            foreach (SelectableItem<HandlingUnit> item in e.OldItems)
            {
                item.PropertyChanged -= OnSelectableItemPropertyChanged;
            }
        }
        if (e.NewItems != null)
        {
            foreach (SelectableItem<HandlingUnit> item in e.NewItems)
            {
                item.PropertyChanged += OnSelectableItemPropertyChanged;
            }
        }
    }

    private void OnSelectableItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender != null && e.PropertyName == nameof(SelectableItem<HandlingUnit>.IsSelected))
        {
            OnPropertyChanged(nameof(HasAnySelectedItems));
        }
    }

    /// <summary>
    /// After the refresh every unit is ticked, so the dialog opens with all pallets selected. Each
    /// assignment raises a notification through the item handler, which enables Confirm once a
    /// printer and a report are chosen.
    /// </summary>
    protected async Task LoadDataAsync()
    {
        await RefreshDataAsync();
        
        // Sprawdź wszystkie elementy przed wyświetleniem dialogu
        foreach (var item in HandlingUnits)
        {
            item.IsSelected = true;
        }
    }

    /// <summary>
    /// If any of the three loads throws, WhenAll faults and LoadDataAsync skips the select-all
    /// step.
    /// </summary>
    protected async Task RefreshDataAsync()
    {
        await Task.WhenAll(
            RefreshPrintersAsync(),
            RefreshReportsAsync(),
            RefreshHandlingUnitsAsync()
        );
    }

    protected async Task RefreshPrintersAsync()
    {
        var printers = _printingService.GetPrinters();
        
        await _uiThreadHelper.RunOnUIThreadAsync(() => 
        {
            Printers.Clear();
            foreach (var printer in printers)
            {
                Printers.Add(printer);
            }
        });
    }

    protected async Task RefreshReportsAsync()
    {
        var reports = await _reportFileService.GetByTypeIdAsync("palletlabels");
        
        _uiThreadHelper.RunOnUIThread(() => 
        {
            Reports.Clear();
            foreach (var report in reports)
            {
                Reports.Add(report);
            }
        });
    }

    protected async Task RefreshHandlingUnitsAsync()
    {
        // The include paths load the lines, their allocations and each allocation's destination
        // unit together, which the projection below relies on.
        var document = await _documentService.FindByIdAsync(_documentId, [
            nameof(Document.DocumentLines),
            $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}",
            $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.DestinationHandlingUnit)}"
        ]);
        
        if (document == null)
        {
            throw new InvalidOperationException("Document not found");
        }
        
        // For example, two allocations pointing to unit A and one pointing to unit B give [A, B].
        // Allocations with no destination are dropped, and a null DocumentLines gives an empty
        // list.
        var handlingUnits = document.DocumentLines
            ?.SelectMany(dl => dl.DocumentLineAllocations ?? [])
            .Where(dla => dla.DestinationHandlingUnit != null)
            .Select(dla => dla.DestinationHandlingUnit!)
            .DistinctBy(hu => hu.Id)
            .ToList() ?? [];

        // Zapisz aktualnie zaznaczone elementy przed odświeżeniem
        var selectedHandlingUnitIds = HandlingUnits
            .Where(hi => hi.IsSelected)
            .Select(hi => hi.Item.Id)
            .ToHashSet();

        // Clearing and refilling happen inside one UI-thread callback, so bindings never see a
        // half-filled list from another thread.
        await _uiThreadHelper.RunOnUIThreadAsync(() => 
        {
            HandlingUnits.Clear();
            foreach (var handlingUnit in handlingUnits)
            {
                var isSelected = selectedHandlingUnitIds.Contains(handlingUnit.Id);
                HandlingUnits.Add(new SelectableItem<HandlingUnit>(handlingUnit, isSelected));
            }
        });
    }

    private List<HandlingUnit> GetSelectedItems()
    {
        return HandlingUnits.Where(i => i.IsSelected).Select(i => i.Item).ToList();
    }

    [RelayCommand]
    private void Cancel()
    {
        DialogResult = false;
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private async Task Confirm()
    {
        // These checks repeat CanConfirm, so a direct invocation while a condition fails returns
        // early and leaves the dialog open.
        if (string.IsNullOrWhiteSpace(SelectedPrinter))
        {
            return;
        }

        if (SelectedReport == null)
        {
            return;
        }

        var selectedItems = GetSelectedItems();
        if (selectedItems.Count == 0)
        {
            return;
        }

        // Distinct removes duplicate identifiers even when they come from different units.
        var palletCodes = selectedItems.Select(i => i.HandlingUnitIdentifier).Distinct().ToList();
        await _documentPrintingService.PrintPalletLabels(_documentId, SelectedPrinter, SelectedReport.Id, 1, palletCodes);
        // DialogResult is set only after printing completes, so if PrintPalletLabels throws, the
        // dialog stays open.
        DialogResult = true;
    }

    private bool CanConfirm()
    {
        if (string.IsNullOrWhiteSpace(SelectedPrinter))
        {
            return false;
        }

        if (SelectedReport == null)
        {
            return false;
        }

        if (!HasAnySelectedItems)
        {
            return false;
        }

        return true;
    }
}
