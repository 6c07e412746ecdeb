/*
 * A window that lets the user pick a printer, a product-label report and a set of products, then
 * sends them to the product printing service. Services come from the service locator in the
 * constructor, which then starts loading printers and reports without waiting for them. The window
 * is its own data context, and its toolkit-generated properties re-query ConfirmCommand whenever a
 * printer, report or product selection changes. Confirm prints the labels, reports any exception
 * in an error dialog, and closes the window with DialogResult true in either case.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Reporting.Interfaces;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for ProductLabelsPrintDialog.xaml
    /// </summary>
    [ObservableObject]
    public partial class ProductLabelsPrintDialog : BackofficeWindow
    {
        public string Result;

        private readonly IMessageDialogService _messageDialogService;
        private readonly IPrintingService _printingService;
        private readonly ProductPrintingService _productPrintingService;
        private readonly IReportFileService _reportFileService;
        private readonly IUIThreadHelper _uiThreadHelper;

        #region Properties

        [ObservableProperty]
        private ObservableCollection<string> printers = new();
        [ObservableProperty]
        private ObservableCollection<ReportFile> reports = new();

        /// <summary>
        /// Setting this raises CanExecuteChanged on ConfirmCommand, so the Confirm button re-checks
        /// CanConfirm as soon as the printer changes.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
        private string selectedPrinter;
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
        private ReportFile selectedReport;

        /// <summary>
        /// Reassigning the list updates the count text and Confirm's enabled state. Changing the
        /// list's contents in place raises neither, which is why the search and clear commands both
        /// assign a new value.
        /// </summary>
        [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
        [NotifyPropertyChangedFor(nameof(SelectedProductsCount))]
        [ObservableProperty]
        private List<Guid> selectedProductIds;
        public string SelectedProductsCount
        {
            get
            {
                // Null or empty selections give an empty label. For example, three ids give "3
                // Produtos Selecionados".
                if (SelectedProductIds?.Any() != true)
                    return string.Empty;

                return $"{SelectedProductIds.Count} Produtos Selecionados";
            }
        }

        #endregion

        public ProductLabelsPrintDialog()
        {
            InitializeComponent();
            // The XAML binds directly to this window's generated properties and commands.
            DataContext = this;

            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _printingService = ServiceLocator.GetRequiredService<IPrintingService>();
            _productPrintingService = ServiceLocator.GetRequiredService<ProductPrintingService>();
            _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // The discard lets the constructor return at once, so the combo boxes fill after the
            // window is already showing.
            _ = RefreshDataAsync();
        }

        #region Data Loading

        protected async Task RefreshDataAsync()
        {
            await Task.WhenAll(RefreshPrintersAsync(), RefreshReportsAsync());
        }
        protected async Task RefreshPrintersAsync()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                var list = new List<string>();

                // The printer list is fetched inside the UI-thread delegate, so both the fetch and
                // the collection update happen on the UI thread.
                list = _printingService.GetPrinters();

                Printers.Clear();
                foreach (string item in list)
                {
                    Printers.Add(item);
                }
            });
        }
        protected async Task RefreshReportsAsync()
        {
            // The reports are awaited before switching threads, and only the ObservableCollection
            // update is marshalled to the UI thread.
            var reports = await _reportFileService.GetByTypeIdAsync("productlabellist", false);

            _uiThreadHelper.RunOnUIThread(() =>
            {
                Reports.Clear();
                foreach (ReportFile item in reports)
                {
                    Reports.Add(item);
                }
            });
        }

        #endregion

        #region Commands

        [RelayCommand]
        private void ProductSearch()
        {
            // The current selection is passed in so the picker can start from it.
            var dialog = new ProductMultiSelectWindow(SelectedProductIds)
            {
                Owner = this
            };

            bool? result = dialog.ShowDialog();

            // A false dialog result or a null Result leaves the previous selection unchanged.
            if (result == false || dialog.Result == null)
                return;

            SelectedProductIds = dialog.Result;
        }

        [RelayCommand]
        private void ProductClear()
        {
            SelectedProductIds = null;
        }

        [RelayCommand]
        private void Cancel()
        {
            DialogResult = false;
        }

        [RelayCommand(CanExecute = nameof(CanConfirm))]
        private async Task Confirm()
        {
            try
            {
                // SelectedReport cannot be null here because CanConfirm gates the command on it.
                await _productPrintingService.PrintLabels(SelectedProductIds, SelectedPrinter, SelectedReport.Id, 1);
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError("Erro ao imprimir: " + ex.Message, "");
            }
            // This is reached after an error too, so the caller sees true even when printing
            // failed.
            DialogResult = true;
        }
        /// <summary>
        /// Confirm is enabled only when all three are set: a non-blank printer, a report, and at
        /// least one product id.
        /// </summary>
        private bool CanConfirm()
        {
            if (string.IsNullOrWhiteSpace(SelectedPrinter))
                return false;
            if (SelectedReport == null)
                return false;
            if (SelectedProductIds == null || SelectedProductIds.Count == 0)
                return false;

            return true;
        }
        #endregion
    }
}
