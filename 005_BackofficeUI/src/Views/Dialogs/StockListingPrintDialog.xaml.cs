/*
 * Lets the user pick a printer, a stock listing template and a copy count, with the window acting
 * as its own view model through the toolkit's generated properties and commands. The constructor
 * resolves the services and starts LoadDataAsync without awaiting it; that method fills the lists
 * and defaults each selection to the first entry. Confirm stays disabled until a printer, a
 * template and at least one copy are set. It then packs them into PrintOptions in Result and
 * closes, and nothing is printed here.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Reporting.Interfaces;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views.Dialogs;

/// <summary>
/// The printer, stock listing template and number of copies chosen for printing the stock listing.
/// </summary>
public sealed record PrintOptions(string Printer, string ReportFileId, int NumCopies);

/// <summary>
/// Asks where and how to print the stock listing. Result holds the chosen options.
/// </summary>
[ObservableObject]
public partial class StockListingPrintDialog : BackofficeWindow
{
    private readonly IPrintingService _printingService;
    private readonly IReportFileService _reportFileService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public PrintOptions? Result { get; private set; }

    [ObservableProperty] public partial ObservableCollection<string> Printers { get; set; } = new();
    [ObservableProperty] public partial ObservableCollection<ReportFile> Reports { get; set; } = new();

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial string? SelectedPrinter { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial ReportFile? SelectedReport { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial int NumCopies { get; set; } = 1;

    public StockListingPrintDialog()
    {
        InitializeComponent();
        DataContext = this;

        _printingService = ServiceLocator.GetRequiredService<IPrintingService>();
        _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // Not awaited: the window opens with empty lists and fills them when the load completes.
        _ = LoadDataAsync();
    }

    private async Task LoadDataAsync()
    {
        // Printers are read synchronously; only the template query is awaited.
        var printers = _printingService.GetPrinters();
        var reports = await _reportFileService.GetByTypeIdAsync("stocklisting", false);

        // The lists and selections are assigned through the UI-thread helper because they are
        // bound and raise change notifications.
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            Printers = new ObservableCollection<string>(printers);
            Reports = new ObservableCollection<ReportFile>(reports);
            // ??= keeps a selection already made; with an empty list it stays null, which keeps
            // Confirm disabled.
            SelectedPrinter ??= Printers.FirstOrDefault();
            SelectedReport ??= Reports.FirstOrDefault();
        });
    }

    [RelayCommand]
    private void Cancel()
    {
        DialogResult = false;
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        // The null-forgiving operators rely on CanConfirm having held when the command ran.
        Result = new PrintOptions(SelectedPrinter!, SelectedReport!.Id, NumCopies);
        DialogResult = true;
    }

    /// <summary>
    /// For example, NumCopies 0 or a blank printer name disables Confirm; changing any of the three
    /// properties re-queries this through NotifyCanExecuteChangedFor.
    /// </summary>
    private bool CanConfirm() => !string.IsNullOrWhiteSpace(SelectedPrinter) && SelectedReport != null && NumCopies > 0;
}
