using CommunityToolkit.Mvvm.ComponentModel;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;

namespace Shared.Client.ViewModels;

/// <summary>
/// Base of the view models whose first load is asynchronous: the view calls EnsureInitializedAsync once it
/// is shown, which runs InitializeAsync a single time.
/// </summary>
public abstract partial class ViewModelBase : ObservableObject, IAsyncInitializable
{
    protected readonly IUIThreadHelper _uiThreadHelper;

    private readonly object _initializeLock = new();
    private Task? _initializeTask;

    [ObservableProperty]
    private bool isBusy;

    /// <summary>
    /// True once InitializeAsync has finished.
    /// </summary>
    public bool IsInitialized { get; private set; }

    protected ViewModelBase()
    {
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
    }

    public Task EnsureInitializedAsync()
    {
        lock (_initializeLock)
        {
            return _initializeTask ??= RunInitializeAsync();
        }
    }

    private async Task RunInitializeAsync()
    {
        await InitializeAsync();
        IsInitialized = true;
    }

    protected virtual Task InitializeAsync() => Task.CompletedTask;
}
