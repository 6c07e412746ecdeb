/*
 * A WPF view model that shows egg sizes one page at a time in a data grid, with search, refresh
 * and a detail window for editing. LoadDataAsync asks the egg size service for the current page,
 * page size and search text, then on the UI thread replaces Items and copies CurrentPage and
 * TotalPages from the result. It reloads once at construction and again whenever the event store
 * reports an EggSize change. Add and Delete use a can-execute check that returns false, so their
 * commands stay disabled.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

public partial class EggSizeIndexVM : BaseEntityPaginatedIndexVM<EggSize>, IEntityIndexVM<EggSize>
{
    private readonly IEggSizeService _eggSizeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Items is cleared and refilled in place, so the grid keeps its binding to the same
    /// collection.
    /// </summary>
    public ObservableCollection<EggSize> Items { get; } = [];

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    [ObservableProperty]
    public partial string? SearchQuery { get; set; } = string.Empty;

    /// <summary>
    /// Changing the selection re-queries EditCommand's can-execute, so Edit is enabled only while a
    /// row is selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    public partial EggSize? SelectedItem { get; set; }

    public EggSizeIndexVM(
        IEggSizeService eggSizeService,
        IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper)
    {
        _eggSizeService = eggSizeService;
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        // The weight columns use "0.######", which shows up to six decimals without trailing
        // zeros: 53.5 shows as 53.5 and 60 shows as 60.
        ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
        {
            new TextDataGridColumnModel { Header = "Codigo", Width = "50", Binding = nameof(EggSize.Code) },
            new TextDataGridColumnModel { Header = "Nome", Width = "*", Binding = nameof(EggSize.Name) },
            new TextDataGridColumnModel
            {
                Header = "Peso Mínimo",
                Width = "*",
                Binding = nameof(EggSize.MinWeight),
                StringFormat = "0.######",
                HorizontalAlignment = ColumnHorizontalAlignment.Center,
            },
            new TextDataGridColumnModel
            {
                Header = "Peso Máximo",
                Width = "*",
                Binding = nameof(EggSize.MaxWeight),
                StringFormat = "0.######",
                HorizontalAlignment = ColumnHorizontalAlignment.Center,
            },
        };

#pragma warning disable VSTHRD101
        // Every EggSize change event reloads the current page with the current search text.
        _entityEventStore.RegisterHandler<EntityChangedEvent<EggSize, Guid>>(async evt =>
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                await LoadDataAsync();
            });
        });
#pragma warning restore VSTHRD101

        // The first load starts without being awaited, so the constructor returns before Items is
        // filled.
        LoadDataAsync().ConfigureAwait(false);
    }

    private async Task LoadDataAsync()
    {
        var result = await _eggSizeService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery);

        _uiThreadHelper.RunOnUIThread(() =>
            {
                Items.Clear();

                // The page number is taken from the result rather than from the request.
                CurrentPage = result.CurrentPage;
                TotalPages = result.TotalPages;

                foreach (var item in result.Items)
                {
                    Items.Add(item);
                }
            });
    }

    [RelayCommand(CanExecute = nameof(CanAlwaysFalse))]
    protected async Task Add()
    {
        await Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        // GridDoubleClick calls Edit directly and bypasses CanEdit, so the null check is repeated
        // here.
        if (SelectedItem == null)
        {
            return;
        }

        // The Id must be set, because .Value throws InvalidOperationException when it is null.
        Window window = new Views.EggSizeDetailWindow(SelectedItem.Id!.Value)
        {
            Owner = Window,
        };
        // ShowDialog blocks until the window closes, and Edit does not reload afterwards.
        window.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        return SelectedItem is not null;
    }

    [RelayCommand(CanExecute = nameof(CanAlwaysFalse))]
    public async Task Delete()
    {
        await Task.CompletedTask;
    }

    protected static bool CanAlwaysFalse()
    {
        return false;
    }

    [RelayCommand]
    public override async Task Refresh()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        await Edit();
        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task Search()
    {
        // Going back to page 1 stops a new filter from asking for a page past its last page, such
        // as page 5 when the filtered result has only 2 pages.
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        SearchQuery = string.Empty;
        CurrentPage = 1;
        await LoadDataAsync();
    }
}
