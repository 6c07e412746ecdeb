/*
 * Loads the reports of one type and the installed printers, lets the user pick a report, a printer
 * and a number of copies, and then prints the document again. The Print command is enabled only
 * while a report is selected and the printer name is not blank. A change to either selection
 * re-checks it through the NotifyCanExecuteChangedFor attributes. A subclass changes the report
 * type through GetReportTypeId and the print call through PrintCoreAsync; ReprintLabelsViewModel
 * does both. A successful print raises RequestClose(true), Cancel raises RequestClose(false), and
 * a failed print shows an error while the view stays open.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Reporting.Interfaces;
using Shared.Client.Services;
using Shared.Client.ViewModels;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Prints a document again: the "documents" report chosen, the printer and the number of copies.
/// </summary>
public partial class ReprintDocumentViewModel : ViewModelBase
{
    /// <summary>
    /// The default report type. It is read only through GetReportTypeId, so subclasses can query a
    /// different type.
    /// </summary>
    protected const string ReportTypeId = "documents";

    /// <summary>
    /// Protected so that PrintCoreAsync overrides in subclasses can reach the document id and the
    /// printing service.
    /// </summary>
    protected readonly Guid _documentId;
    protected readonly DocumentPrintingService _documentPrintingService;
    protected readonly IMessageDialogService _messageDialogService;
    private readonly IPrintingService _printingService;
    private readonly IReportFileService _reportFileService;

    /// <summary>
    /// The argument is true after a successful print and false on Cancel.
    /// </summary>
    public event Action<bool>? RequestClose;

    public ObservableCollection<ReportFile> Reports { get; } = [];

    public ObservableCollection<string> Printers { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(PrintCommand))]
    public partial ReportFile? SelectedReport { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(PrintCommand))]
    public partial string? SelectedPrinter { get; set; }

    /// <summary>
    /// Starts at 1. Print raises anything below 1 to 1, so 0 or -3 prints one copy.
    /// </summary>
    [ObservableProperty]
    public partial int NumCopies { get; set; } = 1;

    /// <summary>
    /// The services come from ServiceLocator, so a caller needs only the document id to create the
    /// view model.
    /// </summary>
    public ReprintDocumentViewModel(Guid documentId)
    {
        _documentId = documentId;
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _printingService = ServiceLocator.GetRequiredService<IPrintingService>();
        _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
    }

    protected virtual string GetReportTypeId() => ReportTypeId;

    protected override async Task InitializeAsync()
    {
        // The data is fetched first. The bound collections are changed only inside
        // RunOnUIThreadAsync, because WPF-bound ObservableCollections must be changed on the UI
        // thread.
        var reports = await _reportFileService.GetByTypeIdAsync(GetReportTypeId());
        var printers = _printingService.GetPrinters();

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            // Both lists are cleared first, so running the initialization again does not duplicate
            // entries.
            Reports.Clear();
            foreach (var report in reports) Reports.Add(report);
            Printers.Clear();
            foreach (var printer in printers) Printers.Add(printer);

            // The first entry is preselected. An empty list gives null, which keeps Print
            // disabled.
            SelectedReport = Reports.FirstOrDefault();
            SelectedPrinter = Printers.FirstOrDefault();
        });
    }

    protected virtual Task PrintCoreAsync(string printer, string reportId, int numCopies)
        => _documentPrintingService.PrintDocument(_documentId, printer, reportId, numCopies);

    [RelayCommand(CanExecute = nameof(CanPrint))]
    private async Task Print()
    {
        IsBusy = true;
        try
        {
            // The null-forgiving operators rely on CanPrint, which requires a selected report and
            // a printer name.
            await PrintCoreAsync(SelectedPrinter!, SelectedReport!.Id, Math.Max(1, NumCopies));
            // Raised only when the print succeeds. An exception skips it and leaves the dialog
            // open with the error shown.
            RequestClose?.Invoke(true);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro");
        }
        finally
        {
            // Runs on success and on failure, so the busy state is always cleared.
            IsBusy = false;
        }
    }

    private bool CanPrint() => SelectedReport != null && !string.IsNullOrWhiteSpace(SelectedPrinter);

    [RelayCommand]
    private void Cancel() => RequestClose?.Invoke(false);
}
