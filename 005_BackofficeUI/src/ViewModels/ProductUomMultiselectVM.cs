/*
 * Lets the user pick one or more units of measure from a searchable list and hands the picks back
 * through the RequestClose event. The constructor resolves its services, hooks change tracking and
 * starts a load that is not awaited. RefreshItemsAsync queries the service with the search text,
 * filter and includes, then rebuilds Items on the UI thread, keeping earlier picks selected.
 * Selection changes raise HasAnySelectedItems, which makes the Confirm command re-check
 * CanConfirm. A change event for any UOM also triggers a reload.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Backoffice.UI.Views;
using Shared.Common;

namespace Backoffice.UI.ViewModels;

public partial class ProductUomMultiselectVM : ObservableObject
{
    private readonly IUOMService _uomService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly UomFilter? _filter;
    private readonly string[]? _includes;

    public ObservableCollection<SelectableItem<UOM>> Items { get; } = new();
    public Window? Window { get; set; }

    /// <summary>
    /// Raised with false and null on cancel, or with true and the selected units on confirm.
    /// </summary>
    public event Action<bool, List<UOM>?>? RequestClose;

    [ObservableProperty] private string _searchQuery = string.Empty;

    public bool HasAnySelectedItems => Items.Any(i => i.IsSelected);
    
    public ProductUomMultiselectVM(UomFilter? filter = null, string[]? includes = null)
    {
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _filter = filter;
        _includes = includes;

        Items.CollectionChanged += Items_CollectionChanged;
        PropertyChanged += ProductUomMultiselectVM_PropertyChanged;

        // RefreshOnChangeAsync is not awaited here, so its own try/catch is what keeps load errors
        // from going unobserved.
        _entityEventStore.RegisterHandler<EntityChangedEvent<UOM, Guid>>(evt =>
        {
            RefreshOnChangeAsync();
        });
        
        InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        try
        {
            await RefreshItemsAsync();
        }
        catch (Exception ex)
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
                MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK,
                    MessageBoxImage.Error));
            // A failed first load reports the error and then closes the dialog as cancelled.
            Cancel();
        }
    }

    private async Task RefreshOnChangeAsync()
    {
        try
        {
            await RefreshItemsAsync();
        }
        catch (Exception ex)
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
                MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK,
                    MessageBoxImage.Error));
        }
    }

    /// <summary>
    /// HasAnySelectedItems is computed, so its change notice is the cue for the command to call
    /// CanConfirm again.
    /// </summary>
    private void ProductUomMultiselectVM_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(HasAnySelectedItems))
        {
            ConfirmCommand.NotifyCanExecuteChanged();
        }
    }

    /// <summary>
    /// Each added item is subscribed so that toggling its IsSelected reaches this view model, and
    /// any collection change may alter whether anything is selected.
    /// </summary>
    private void Items_CollectionChanged(object? sender,
        System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems != null)
        {
            foreach (SelectableItem<UOM> item in e.OldItems)
            {
                item.PropertyChanged -= OnSelectableItemPropertyChanged;
            }
        }

        if (e.NewItems != null)
        {
            foreach (SelectableItem<UOM> item in e.NewItems)
            {
                item.PropertyChanged += OnSelectableItemPropertyChanged;
            }
        }

        OnPropertyChanged(nameof(HasAnySelectedItems));
    }

    private void OnSelectableItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender == null) return;
        if (e.PropertyName == nameof(SelectableItem<UOM>.IsSelected))
        {
            OnPropertyChanged(nameof(HasAnySelectedItems));
        }
    }

    private List<UOM> GetSelectedItems()
    {
        return Items
            .Where(i => i.IsSelected)
            .Select(i => i.Item)
            .ToList();
    }

    private async Task RefreshItemsAsync()
    {
        // Ids are captured before Items is cleared, so selections survive a reload. For example,
        // if A and B are selected and the service returns A, B and C, the new A and B start
        // selected while C does not. A unit the query no longer returns loses its selection.
        var selectedIds = GetSelectedItems().Select(i => i.Id).ToList();

        var itemsList = await _uomService.GetAllAsync(SearchQuery, _filter, _includes);

        // Items is rebuilt on the UI thread because the awaited service call may resume on another
        // thread.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Items.Clear();

            foreach (var item in itemsList)
            {
                var selectableItem = new SelectableItem<UOM>(item, selectedIds.Contains(item.Id));
                Items.Add(selectableItem);
            }
        });
    }

    [RelayCommand]
    private async Task Add()
    {
        // Opens the unit detail window as a modal dialog. A confirmed result carrying a new id
        // reloads the list and selects that unit if the current query returns it.
        var view = new ProductUomDetailWindow(null, true);
        if (view.ShowDialog() == true)
        {
            var newUomId = view.Result;
            if (newUomId != null)
            {
                await RefreshItemsAsync();
                var newItem = Items.FirstOrDefault(x => x.Item.Id == (Guid)newUomId);
                if (newItem is not null)
                {
                    newItem.IsSelected = true;
                }
            }
        }
    }

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    public void Confirm()
    {
        var selectedItems = GetSelectedItems();
        // Guards direct calls that bypass CanExecute, so RequestClose never reports success with
        // an empty list.
        if (selectedItems.Count == 0)
            return;
        RequestClose?.Invoke(true, selectedItems);
    }

    public bool CanConfirm() => HasAnySelectedItems;

    [RelayCommand]
    public async Task Refresh() => await RefreshItemsAsync();

    [RelayCommand]
    public async Task Search() => await RefreshItemsAsync();

    [RelayCommand]
    public async Task ClearSearch()
    {
        // The query is emptied before reloading, so the refresh returns results without a search
        // term.
        SearchQuery = string.Empty;
        await RefreshItemsAsync();
    }
}
