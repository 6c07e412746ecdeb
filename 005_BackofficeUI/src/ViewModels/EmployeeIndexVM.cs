/*
 * Backs a paginated employee list: it defines five grid columns and loads one page of employees,
 * with their linked user, filtered by the search text, refilling Items on the UI thread. Reloads
 * happen at construction, on each employee entity-changed event from the event store, and after
 * sort, search, clear, refresh and delete. Add and Edit open a modal detail window and do not
 * reload themselves. The current selection gates Edit and Delete.
 */
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.ImportExport.Services;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using Window = System.Windows.Window;

namespace Backoffice.UI.ViewModels {
    public partial class EmployeeIndexVM : BaseEntityPaginatedIndexVM<Employee>, IEntityIndexVM<Employee>  {
		#region Fields

		private readonly IEmployeeService _employeeService;
		private readonly IEntityEventStore _entityEventStore;
		private readonly IMessageDialogService _messageDialogService;
		private readonly IUIThreadHelper _uiThreadHelper;
		#endregion

		#region Constructors
        /// <summary>
        /// Bound list of the rows on the current page, cleared and refilled only inside
        /// LoadDataAsync's UI-thread callback.
        /// </summary>
        public ObservableCollection<Employee> Items { get; } = new();
		public EmployeeIndexVM(IEntityEventStore entityEventStore, ExportService exportService, ImportService importService, 
			IEmployeeService employeeService, IMessageDialogService messageDialogService, IUIThreadHelper uiThreadHelper) {
			_employeeService = employeeService;
			_entityEventStore = entityEventStore;
			_messageDialogService = messageDialogService;
			_uiThreadHelper = uiThreadHelper;

			// Init column definitions
			ColumnDefinitions = new ObservableCollection<DataGridColumnModel> {
				new TextDataGridColumnModel {
					Header = "Código",
					Width = "75",
					Binding = nameof(Employee.Code)
				},
				new TextDataGridColumnModel {
						Header = "Nome",
						Width = "*",
						Binding = nameof(Employee.Name)
					},
				new TextDataGridColumnModel {
					Header = "Email Trabalho",
					Width = "175",
					Binding = nameof(Employee.WorkEmail)
				},
				new TextDataGridColumnModel {
						Header = "Utilizador Associado",
						Width = "175",
						Binding = $"{nameof(Employee.User)}.{nameof(User.Name)}",
					},
				new BoolSymbolDataGridColumnModel {
						Header = "Ativo",
						Width = "50",
						Binding = nameof(Employee.IsActive),
						HorizontalAlignment = ColumnHorizontalAlignment.Center
					}
			};

			// Fire-and-forget reload using the safe variant, so a failing load shows an error box
			// instead of leaving an unobserved task exception.
			_entityEventStore.RegisterHandler<EntitiesChangedEvent<Employee, Guid>>(evt => {
                _ = LoadDataSafeAsync();
            });

			// The constructor cannot await, so the first load is started and discarded the same
			// way.
			_ = LoadDataSafeAsync();
        }
        #endregion

        #region Properties

        [ObservableProperty]
		private string gridSortMemberPath = "Name";

		[ObservableProperty]
		private ListSortDirection gridSortDirection = ListSortDirection.Ascending;

		[ObservableProperty]
        private string searchQuery = string.Empty;

        /// <summary>
        /// The generated setter re-queries CanEdit and CanDelete on every selection change, so the
        /// bound buttons enable or disable with it.
        /// </summary>
        [ObservableProperty]
		[NotifyCanExecuteChangedFor(nameof(EditCommand))]
		[NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
		private Employee? selectedItem;

		#endregion

		#region Private Methods
		/// <summary>
		/// A null page means stay on CurrentPage; Search passes 1. "User" is eagerly included so
		/// the "User.Name" column has data.
		/// </summary>
		private async Task LoadDataAsync(int? page = null) {
			var paginatedResults = await _employeeService.GetPaginatedAsync(page ?? CurrentPage, PageSize, SearchQuery, [nameof(Employee.User)]);

			// The await may resume off the UI thread, so the bound collection and paging
			// properties are only changed inside this callback.
			_uiThreadHelper.RunOnUIThread(() => {
                Items.Clear();
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;
                foreach (var item in paginatedResults.Items) {
                    Items.Add(item);
                }
            });
		}

		/// <summary>
		/// Catches every exception from the load and reports its message in a dialog on the UI
		/// thread.
		/// </summary>
		private async Task LoadDataSafeAsync() {
			try {
				await LoadDataAsync();
			} catch (Exception ex) {
				_uiThreadHelper.RunOnUIThread(() => MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error));
			}
		}
        #endregion

        #region Commands

		/// <summary>
		/// Reloads the current page through the unguarded load, so errors reach the command.
		/// </summary>
		[RelayCommand]
		protected async Task Sort((string PropertyName, ListSortDirection Direction) parameter) {
            await LoadDataAsync();
        }

		[RelayCommand(CanExecute = nameof(CanAdd))]
		public async Task Add() {
            var window = new EmployeeDetailWindow(null) { Owner = Window };
            window.ShowDialog();

            await Task.CompletedTask;
		}
		protected static bool CanAdd() => true;

        [RelayCommand(CanExecute = nameof(CanEdit))]
        public async Task Edit() {
            // Still needed because GridDoubleClick calls Edit directly without going through
            // CanEdit.
            if(SelectedItem is null) return;

            var window = new EmployeeDetailWindow(SelectedItem.Id) { Owner = Window };
            window.ShowDialog();

            await Task.CompletedTask;
        }
        protected bool CanEdit() => SelectedItem is not null;

        [RelayCommand(CanExecute = nameof(CanDelete))]
		public async Task Delete() {
            if(SelectedItem is null) return;

            // Nothing is deleted unless the user answers Yes.
            var result = _messageDialogService.Show("Tem a certeza que quer apagar este funcionário?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
            if(result != MessageDialogResult.Yes) return;

            // A failed delete only shows its message; execution continues to the reload.
            try {
                await _employeeService.DeleteAsync(SelectedItem);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            }
			// Runs after success or failure alike, so the grid reflects the service's current
			// state.
			await LoadDataAsync();
        }
        protected bool CanDelete() => SelectedItem is not null;

		[RelayCommand]
		public override async Task Refresh() {
            await LoadDataAsync();
        }

		[RelayCommand]
		public async Task GridDoubleClick() {
			await Edit();
        }

        [RelayCommand]
        public async Task Search() {
			// Jumps to page 1 because the new filter can leave fewer pages than the current page
			// number.
			await LoadDataAsync(1);
		}
        
        [RelayCommand]
        public async Task ClearSearch() {
            // Clears the filter before reloading so the query returns every employee from page 1.
            SearchQuery = string.Empty;
            await LoadDataAsync(1);
        }
        #endregion

        /// <summary>
        /// Assigned once in the constructor; the collection instance itself never changes.
        /// </summary>
        public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }
    }
}
