/*
 * Lets the user choose a printer, a document template, a copy count and whether to add a QR code,
 * then prints the document whose id the constructor received. The window is its own view model:
 * the toolkit generates the bound properties and the Cancel and Confirm commands. LoadDataAsync
 * runs unawaited from the constructor, fills the printer and template lists, and defaults each
 * selection to the first entry. Confirm does the printing itself and closes with DialogResult true
 * only when that succeeds; a failure shows an error and leaves the dialog open.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Reporting.Interfaces;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

/// <summary>
/// Prints a document: printer, document template, copies and whether to add the QR code, through
/// DocumentPrintingService.
/// </summary>
[ObservableObject]
public partial class DocumentPrintDialog : BackofficeWindow
{
    private readonly Guid _documentId;
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IPrintingService _printingService;
    private readonly IReportFileService _reportFileService;
    private readonly IUIThreadHelper _uiThreadHelper;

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

    /// <summary>
    /// Not checked by CanConfirm, so it never blocks printing.
    /// </summary>
    [ObservableProperty]
    public partial bool PrintQR { get; set; }

    public DocumentPrintDialog(Guid documentId)
    {
        InitializeComponent();
        DataContext = this;

        _documentId = documentId;
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _printingService = ServiceLocator.GetRequiredService<IPrintingService>();
        _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // The window opens with empty lists; they fill when the load completes.
        _ = LoadDataAsync();
    }

    private async Task LoadDataAsync()
    {
        var printers = _printingService.GetPrinters();
        // Only templates under the "documents" type id are offered.
        var reports = await _reportFileService.GetByTypeIdAsync("documents", false);

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            Printers = new ObservableCollection<string>(printers);
            Reports = new ObservableCollection<ReportFile>(reports);
            // ??= keeps any selection already made; an empty list leaves it null, which keeps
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

    /// <summary>
    /// As an async relay command it reports CanExecute false while a print is running, so a second
    /// click cannot start another print.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private async Task Confirm()
    {
        try
        {
            await _documentPrintingService.PrintDocument(_documentId, SelectedPrinter!, SelectedReport!.Id, NumCopies, PrintQR);
        }
        catch (Exception ex)
        {
            // Any exception is shown with its message and the dialog stays open, so a different
            // printer or template can be tried.
            _messageDialogService.ShowError("Erro ao imprimir: " + ex.Message, "Imprimir");
            return;
        }

        DialogResult = true;
    }

    /// <summary>
    /// For example, one copy, a named printer and a chosen template enable Confirm; changing any of
    /// the three re-evaluates it.
    /// </summary>
    private bool CanConfirm() => !string.IsNullOrWhiteSpace(SelectedPrinter) && SelectedReport != null && NumCopies > 0;
}
