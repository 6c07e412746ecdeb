using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System.Collections.ObjectModel;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    /// <summary>
    /// ViewModel for the Egg Graders index view.
    /// </summary>
    public partial class EggGraderIndexVM : BaseEntityPaginatedIndexVM<EggGrader>, IEntityIndexVM<EggGrader>
    {
        /// <summary>
        /// Service for egg graders.
        /// </summary>
        private readonly IEggGraderService _eggGraderService;
        /// <summary>
        /// Entity event store.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;
        /// <summary>
        /// Message dialog service.
        /// </summary>
        private readonly IMessageDialogService _messageDialogService;
        /// <summary>
        /// UI thread helper.
        /// </summary>
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// The collection of egg graders.
        /// </summary>
        public ObservableCollection<EggGrader> Items { get; } = new();

        /// <summary>
        /// The collection of column definitions for the DataGrid.
        /// </summary>
        public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

        /// <summary>
        /// The current search query.
        /// </summary>
        [ObservableProperty]
        string searchQuery = string.Empty;

        /// <summary>
        /// The selected egg grader.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(AddCommand))]
        [NotifyCanExecuteChangedFor(nameof(EditCommand))]
        EggGrader? selectedItem;

        /// <summary>
        /// Initializes a new instance of the EggGraderIndexVM class.
        /// </summary>
        /// <param name="eggGraderService">The egg grader service.</param>
        /// <param name="entityEventStore">The entity event store.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="messageDialogService">The message dialog service.</param>
        /// <param name="uiThreadHelper">The UI thread helper.</param>
        public EggGraderIndexVM(
            IEggGraderService eggGraderService,
            IEntityEventStore entityEventStore,
            ILogger<EggGraderIndexVM> logger,
            IMessageDialogService messageDialogService,
            IUIThreadHelper uiThreadHelper)
        {
            _eggGraderService = eggGraderService;
            _entityEventStore = entityEventStore;
            _messageDialogService = messageDialogService;
            _uiThreadHelper = uiThreadHelper;

            ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
            {
                new TextDataGridColumnModel() { Header = "Código", Width = "100", Binding = "Code" },
                new TextDataGridColumnModel() { Header = "Nome", Width = "2*", Binding = "Name" },
                new TextDataGridColumnModel() { Header = "Tipo", Width = "100", Binding = "EggGraderType.Name" },
                new TextDataGridColumnModel() { Header = "Centro de Classificação", Width = "*", Binding = "PackingCenterLocation.Name" }
            };

            _entityEventStore.RegisterHandler<EntityChangedEvent<EggGrader, Guid>>(evt =>
            {
                _uiThreadHelper.RunOnUIThreadAsync(() => LoadDataSafeAsync());
            });

            _ = LoadDataSafeAsync();
        }

        private async Task LoadDataSafeAsync()
        {
            try
            {
                await LoadDataAsync();
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError(ex.Message, "Erro ao carregar dados");
            }
        }

        /// <summary>
        /// Loads data for the current page.
        /// </summary>
        private async Task LoadDataAsync()
        {
            string[] includeProperties = new string[]
            {
                nameof(EggGrader.EggGraderType),
                nameof(EggGrader.PackingCenterLocation)
            };

            PaginatedResult<EggGrader> data = await _eggGraderService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, null, includeProperties);

            Items.Clear();
            CurrentPage = data.CurrentPage;
            TotalPages = data.TotalPages;

            foreach (EggGrader item in data.Items)
            {
                Items.Add(item);
            }
        }

        /// <summary>
        /// Adds a new egg grader.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanAdd))]
        public async Task Add()
        {
            Window window = new EggGraderDetailWindow(null);
            window.Owner = Window;
            window.ShowDialog();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Determines whether adding is allowed.
        /// </summary>
        /// <returns>True if adding is allowed; otherwise, false.</returns>
        private static bool CanAdd()
        {
            return true;
        }

        /// <summary>
        /// Edits the selected egg grader.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanEdit))]
        public async Task Edit()
        {
            if (SelectedItem == null)
            {
                return;
            }
            Window window = new EggGraderDetailWindow(SelectedItem.Id!.Value);
            window.Owner = Window;
            window.ShowDialog();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Determines whether editing is allowed.
        /// </summary>
        /// <returns>True if editing is allowed; otherwise, false.</returns>
        private bool CanEdit()
        {
            if (SelectedItem == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes the selected egg grader.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanDelete))]
        public async Task Delete()
        {
            if (SelectedItem == null)
            {
                return;
            }
            var result = _messageDialogService.Show(
                "Tem a certeza que quer apagar esta classificadora?",
                "Confirmação",
                MessageDialogButton.YesNo,
                MessageDialogIcon.Question);
            if (result != MessageDialogResult.Yes)
            {
                return;
            }
            await _eggGraderService.DeleteAsync(SelectedItem);
            await LoadDataAsync();
        }

        /// <summary>
        /// Determines whether deleting is allowed.
        /// </summary>
        /// <returns>False by default (deletion is disabled).</returns>
        private static bool CanDelete()
        {
            return false;
        }

        /// <summary>
        /// Refreshes the data.
        /// </summary>
        [RelayCommand]
        public override async Task Refresh()
        {
            await LoadDataAsync();
        }

        /// <summary>
        /// Handles double-click on the grid to edit the selected item.
        /// </summary>
        [RelayCommand]
        public async Task GridDoubleClick()
        {
            await Edit();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Executes the search command.
        /// </summary>
        [RelayCommand]
        public async Task Search()
        {
            CurrentPage = 1;
            await LoadDataAsync();
        }

        /// <summary>
        /// Clears the search query.
        /// </summary>
        [RelayCommand]
        public async Task ClearSearch()
        {
            SearchQuery = string.Empty;
            CurrentPage = 1;
            await LoadDataAsync();
        }
    }
}
