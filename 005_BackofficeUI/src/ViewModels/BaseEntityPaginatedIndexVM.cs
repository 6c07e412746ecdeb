/*
 * Adds page navigation on top of the export and import base. Derived classes must implement
 * Refresh. Each navigation command changes CurrentPage and then awaits Refresh. The page
 * properties re-evaluate the commands' CanExecute checks whenever they change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;

namespace Backoffice.UI.ViewModels;

public abstract partial class BaseEntityPaginatedIndexVM<TEntity> : BaseEntityIndexVM<TEntity>
    where TEntity : BaseEntity, new()
{

    public abstract Task Refresh();


    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(GoFirstCommand))]
    [NotifyCanExecuteChangedFor(nameof(GoLastCommand))]
    [NotifyCanExecuteChangedFor(nameof(GoNextCommand))]
    [NotifyCanExecuteChangedFor(nameof(GoPreviousCommand))]
    private int currentPage = 1;
    
    /// <summary>
    /// Only GoLast and GoNext are notified, since CanGoFirst and CanGoPrevious depend only on
    /// CurrentPage.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(GoLastCommand))]
    [NotifyCanExecuteChangedFor(nameof(GoNextCommand))]
    private int totalPages = 1;
    
    [ObservableProperty]
    private int pageSize = 250;
    
    [RelayCommand(CanExecute = nameof(CanGoFirst))]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await Refresh();
    }

    private bool CanGoFirst()
    {
        // With CurrentPage 1 this returns false, so GoFirst is disabled on the first page.
        // CanGoPrevious uses the same test.
        if (CurrentPage <= 1)
        {
            return false;
        }

        return true;
    }
    
    [RelayCommand(CanExecute = nameof(CanGoLast))]
    public async Task GoLast()
    {
        // Sets -1 instead of TotalPages, then leaves it to Refresh.
        CurrentPage = -1;
        await Refresh();
    }

    private bool CanGoLast()
    {
        // For example, CurrentPage 3 and TotalPages 3 gives false, which disables GoLast.
        // CanGoNext uses the same test.
        if (CurrentPage >= TotalPages)
        {
            return false;
        }
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanGoPrevious))]
    public async Task GoPrevious()
    {
        CurrentPage--;
        await Refresh();
    }

    private bool CanGoPrevious()
    {
        if (CurrentPage <= 1)
        {
            return false;
        }
        return true;
    }
    
    [RelayCommand(CanExecute = nameof(CanGoNext))]
    public async Task GoNext()
    {
        CurrentPage++;
        await Refresh();
    }
    
    private bool CanGoNext()
    {
        if (CurrentPage >= TotalPages)
        {
            return false;
        }
        return true;
    }
    
    [RelayCommand]
    public async Task GoPage(int page)
    {
        // No CanExecute is attached, so any page value is assigned as given without range checks.
        CurrentPage = page;
        await Refresh();
    }
}
