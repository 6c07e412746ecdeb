/*
 * Backs a window that lists report layouts, grouped by report type, and lets the user add, view,
 * edit, duplicate, rename and delete them. Services are resolved from the service locator in the
 * constructor, which then starts loading without awaiting. Report types load once, and the first
 * type is selected. Each type change, each command that alters a file, and each ReportFile change
 * event reload the file list for the selected type while keeping the current selection where
 * possible. Viewing and editing fetch the file again by id, build per-type sample data and hand
 * both to the report manager's designer.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Reporting.Interfaces;
using Reporting.Services;
using Shared.Common.Dtos;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Backoffice.UI.Views.Dialogs;
using Shared.DI.Infrastructure;

namespace Backoffice.UI.ViewModels;

public partial class ReportIndexVM : ObservableObject
{
        /// <summary>
        /// Service references are assigned once in the constructor and never replaced.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;
        private readonly IInventoryService _inventoryService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IReportFileService _reportFileService;
        private readonly ReportTypeService _reportTypeService;
        private readonly IReportManager _reportManager;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Used as the owner of the name dialog in PromptForNewName; it stays null unless the view
        /// sets it.
        /// </summary>
        public Window Window { get; set; }

        /// <summary>
        /// Raised only by the Close command; if no handler is attached, nothing happens.
        /// </summary>
        public event Action? RequestClose;

        [ObservableProperty]
        private ReportType selectedReportType;

        /// <summary>
        /// Each change of the selected file makes these five commands re-check their CanExecute, so
        /// the buttons follow the IsInternal flag of the new selection.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ViewCommand))]
        [NotifyCanExecuteChangedFor(nameof(EditCommand))]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(RenameCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        private ReportFile selectedReportFile;

        public ReportIndexVM()
        {
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
            _reportTypeService = ServiceLocator.GetRequiredService<ReportTypeService>();
            _reportManager = ServiceLocator.GetRequiredService<IReportManager>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();


            // Any ReportFile change event reloads the list. The returned task is dropped, so the
            // handler does not wait for the reload to finish.
            _entityEventStore.RegisterHandler<EntityChangedEvent<ReportFile, string>>((evt) =>
            {
                RefreshReportFiles();
            });


            // Not awaited; InititalizeAsync catches its own exceptions and shows them in a dialog.
            InititalizeAsync();
        }

        private async Task InititalizeAsync()
        {
            try
            {
                await RefreshDataAsync();

                // On first load RefreshReportFiles returned at once because no type was selected
                // yet. Setting the type here fires OnSelectedReportTypeChanged, and that handler
                // fills the file list.
                if(ReportTypes.Any()) SelectedReportType = ReportTypes.First();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show("Erro ao carregar relatórios: " + ex.Message);
            }
        }

        private async Task RefreshDataAsync()
        {
            // Both loads run concurrently, and this completes when both are done.
            await Task.WhenAll([RefreshReportTypes(), RefreshReportFiles()]);
        }

        public ObservableCollection<ReportType> ReportTypes { get; } = [];

        public async Task RefreshReportTypes()
        {
            // The fetch and the collection rebuild both run inside the UI-thread delegate, so the
            // bound collection is changed only on that thread.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var reportTypes = await _reportTypeService.GetAllAsync();

                ReportTypes.Clear();
                foreach (var reportType in reportTypes)
                {
                    ReportTypes.Add(reportType);
                }
            });
        }

        public ObservableCollection<ReportFile> ReportFiles { get; } = [];

        public async Task RefreshReportFiles()
        {
            if (SelectedReportType == null)
                return;

            // Fetches every file with the argument false, then filters by type on the UI thread
            // rather than in the service.
            var reportFiles = await _reportFileService.GetAllAsync(false);

            _uiThreadHelper.RunOnUIThread(() =>
            {
                // The id is captured before Clear so the same file can be reselected after the
                // list is rebuilt.
                string? selectedReporFileId = SelectedReportFile?.Id;
                ReportFiles.Clear();

                // Checked again because the selected type can change during the await above. The
                // list has already been cleared, so it is left empty.
                if (SelectedReportType == null)
                    return;

                // The sort key is !IsInternal and false sorts before true, so internal files come
                // first. Example: internal "Z" and user "A" list as Z, then A; ties are sorted by
                // Name.
                foreach (var reportFile in reportFiles
                    .Where(r => r.ReportTypeId == SelectedReportType.Id)
                    .OrderBy(r => !r.IsInternal)
                    .ThenBy(r => r.Name))
                {
                    ReportFiles.Add(reportFile);
                }

                // The previously selected id is restored if it is still in the list. Otherwise the
                // first item is selected, or null when the list is empty.
                SelectedReportFile =
                    selectedReporFileId == null
                        ? ReportFiles.FirstOrDefault() 
                        : ReportFiles.FirstOrDefault(r => r.Id == selectedReporFileId) 
                            ?? ReportFiles.FirstOrDefault();
            });
        }

        /// <summary>
        /// Returns null when the dialog is cancelled or the entered text is blank, so callers only
        /// need one blank check.
        /// </summary>
        private string? PromptForNewName(string? defaultName = null, bool selectText = false)
        {
            var dlg = new ReportNameDialog(defaultName, selectText) { Owner = this.Window };
            if (dlg.ShowDialog() != true || string.IsNullOrWhiteSpace(dlg.Result))
                return null;
            return dlg.Result;
        }

        /// <summary>
        /// Keys are data source names for the designer. Most types get empty collections; documents
        /// gets one default Company, and stocklisting gets real stock rows. An unknown type id
        /// shows a message and returns null, and callers then stop.
        /// </summary>
        private async Task<Dictionary<string, IEnumerable>?> MakeSampleData(string? reportTypeId)
        {
            Dictionary<string, IEnumerable> data = [];

            switch (reportTypeId)
            {
                case "documents":
                    {
                        data.Add("Company", new Company[] { new() });
                        data.Add("Document", new List<DocumentPrintDto>());
                        data.Add("QRCodes", new List<QR.QRCodePart>());

                        break;
                    }
                case "palletlabels":
                    {
                        data.Add("PalletLabel", new List<HandlingUnitPrintDto>());
                        break;
                    }
                case "packaginglabels":
                    {
                        data.Add("PackagingLabel", new List<PackagingLabelDto>());
                        break;
                    }
                case "productlabels":
                    {
                        data.Add("ProductLabel", new List<ProductPrintDto>());
                        break;
                    }
                case "productlabellist":
                    {
                        data.Add("ProductLabels", new List<ProductPrintDto>());
                        break;
                    }
                case "stocklisting":
                    {
                        var dto = await GetStockListingReportDto();

                        data.Add("StockListing", new StockListingReportDto[] { dto });

                        break;
                    }
                default:
                    _messageDialogService.Show("Tipo de relatório desconhecido.");
                    return null;
            }

            return data;
        }

        private async Task<StockListingReportDto> GetStockListingReportDto()
        {
            // Each stock level becomes one row. The Id!.Value accesses throw if the product,
            // location or unit has no Id.
            var stockLevels = await _inventoryService.GetStockLevelsAsync(
                filter: null);

            return new StockListingReportDto
            {
                Filters = new StockListingFilterDto
                {
                    GroupByLocation = true,
                    GroupByLot = true,
                    GroupByHandlingUnit = true
                },
                Rows = stockLevels.Select(s => new StockListingRowDto
                {
                    ProductId = s.Product.Id!.Value,
                    ProductPackagingId = null, // agregado por produto
                    LocationId = s.Location.Id!.Value,
                    LotId = s.Lot?.Id,
                    HandlingUnitId = s.HandlingUnit?.Id,
                    UomId = s.UOM.Id!.Value,

                    ProductReference = s.Product.Reference,
                    ProductName = s.Product.Name,
                    UomName = s.UOM.Name,
                    UomAbbreviation = s.UOM.Abbreviation,
                    LocationName = s.Location.Name,
                    LotCode = s.Lot?.Code,
                    HandlingUnitIdentifier = s.HandlingUnit?.HandlingUnitIdentifier,

                    Quantity = s.Quantity,
                    Available = s.Available
                }).ToList()
            };
        }

        /// <summary>
        /// Does nothing without a selected type or a non-blank name; the new file takes the
        /// selected type's id.
        /// </summary>
        [RelayCommand]
        public async Task Add()
        {
            if (SelectedReportType == null)
                return;

            var name = PromptForNewName();
            if (string.IsNullOrWhiteSpace(name))
                return;

            ReportFile reportFile = new()
            {
                Name = name,
                ReportTypeId = SelectedReportType.Id
            };

            await _reportFileService.AddAsync(reportFile);
            await RefreshReportFiles();
        }

        /// <summary>
        /// Reloads the file by id so the designer gets the stored copy. It passes true and a
        /// callback that does nothing, so nothing is saved from here.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanView))]
        protected async Task View()
        {
            if (SelectedReportFile == null)
                return;

            var reportFile = await _reportFileService.FindByIdAsync(SelectedReportFile.Id!);
            if (reportFile == null)
                return;

            var dataToView = await MakeSampleData(reportFile.ReportTypeId);
            if (dataToView == null)
                return;

            await _reportManager.Design(reportFile, dataToView, (updatedReportFile) => Task.CompletedTask, true);
        }

        /// <summary>
        /// Enabled only for internal files, while Edit is enabled only for non-internal ones, so
        /// exactly one of the two applies to any selected file.
        /// </summary>
        protected bool CanView() =>
            SelectedReportFile != null &&
            SelectedReportFile.IsInternal == true;

        [RelayCommand(CanExecute = nameof(CanEdit))]
        protected async Task Edit()
        {
            if (SelectedReportFile == null)
                return;

            var reportFile = await _reportFileService.FindByIdAsync(SelectedReportFile.Id!);
            if (reportFile == null)
                return;

            var dataToView = await MakeSampleData(reportFile.ReportTypeId);
            if (dataToView == null)
                return;

            // Passes false and a save callback that persists the layout and reports the outcome.
            // Errors are shown in a dialog and not rethrown to the designer.
            await _reportManager.Design(reportFile, dataToView, async (savedReportFile) => 
            {
                try
                {
                    await _reportFileService.UpdateAsync(savedReportFile);
                    _messageDialogService.Show("Relatório guardado");
                }
                catch (Exception ex)
                {
                    _messageDialogService.Show("Erro ao guardar Relatório: " + ex.Message);
                }
            }, false);
        }

        /// <summary>
        /// Rename and Delete use this same rule, so internal files can only be viewed or
        /// duplicated.
        /// </summary>
        protected bool CanEdit() =>
            SelectedReportFile != null &&
            SelectedReportFile.IsInternal != true;


        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        public async Task Duplicate()
        {
            if (SelectedReportType == null)
                return;

            if (SelectedReportFile == null)
                return;

            // The default name strips leading underscores and the extension, then appends "Copia".
            // Example: "_Fatura.frx" becomes "FaturaCopia".
            var name = Path.GetFileNameWithoutExtension(SelectedReportFile.Name!.TrimStart('_')) + "Copia";
            name = PromptForNewName(name);
            if (string.IsNullOrWhiteSpace(name))
                return;
            
            await _reportFileService.DuplicateAsync(
                SelectedReportFile.Id!,
                name);

            await RefreshReportFiles();
        }

        protected bool CanDuplicate() =>
            SelectedReportType != null &&
            SelectedReportFile != null;

        [RelayCommand(CanExecute = nameof(CanRename))]
        public async Task Rename()
        {
            if (SelectedReportType == null)
                return;

            if (SelectedReportFile == null)
                return;

            // Repeats the CanRename rule in case the method is called directly.
            if (SelectedReportFile.IsInternal)
                return;

            var name = PromptForNewName(SelectedReportFile.Name!.TrimStart('_'), true);
            if (string.IsNullOrWhiteSpace(name))
                return;

            // After the refresh, the selection is set to the file whose Id matches the returned
            // one, or to null if none matches.
            var r = await _reportFileService.RenameAsync(SelectedReportFile.Id!, name);

            await RefreshReportFiles();

            SelectedReportFile = ReportFiles.FirstOrDefault(f => f.Id == r.Id);
        }

        protected bool CanRename() =>
            SelectedReportType != null &&
            SelectedReportFile != null &&
            SelectedReportFile.IsInternal != true;


        [RelayCommand(CanExecute = nameof(CanDelete))]
        public async Task Delete()
        {
            if (SelectedReportFile == null)
                return;

            // Only an explicit Yes continues; closing or answering No leaves the file untouched.
            var result = _messageDialogService.Show("Tem a certeza que quer apagar este relatório?", "Confirmação",
                Shared.Ui.Enums.MessageDialogButton.YesNo, Shared.Ui.Enums.MessageDialogIcon.Question);

            if (result != Shared.Ui.Enums.MessageDialogResult.Yes)
                return;

            await _reportFileService.DeleteAsync(SelectedReportFile);

            // Refresh
            await RefreshReportFiles();
        }

        protected bool CanDelete() =>
            SelectedReportFile != null &&
            SelectedReportFile.IsInternal != true;

        /// <summary>
        /// Reloads only the files; report types load only during initialisation.
        /// </summary>
        [RelayCommand]
        public async Task Refresh()
        {
            await RefreshReportFiles();
        }

        [RelayCommand]
        public void Close()
        {
            RequestClose?.Invoke();
        }

        /// <summary>
        /// Fires for every type change, including the first selection made during initialisation,
        /// and reloads the files for the new type.
        /// </summary>
        async partial void OnSelectedReportTypeChanged(ReportType? oldValue, ReportType? newValue)
        {
            await RefreshReportFiles();
        }
}
