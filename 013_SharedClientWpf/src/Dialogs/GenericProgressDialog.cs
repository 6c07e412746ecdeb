using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Shared.Client.Wpf.Dialogs;

/// <summary>
/// A WPF window that hosts an async operation with a live progress bar, then closes itself.
/// Supports both void operations and operations that return a value.
/// Use the provided static Create factory methods.
/// The close button is hidden; only the Cancel button can dismiss the window.
/// </summary>

[ObservableObject]
public partial class GenericProgressDialog : Window
{
    /// <summary>CancellationTokenSource passed to the operation. Pass an existing one to cancel from outside.</summary>
    public required CancellationTokenSource Cts { get; init; }

    [ObservableProperty]
    public partial int Progress { get; set; }

    [ObservableProperty]
    public partial bool IsIndeterminate { get; set; }

    private Func<IProgress<int>, CancellationToken, Task<object?>>? Operation { get; init; }

    /// <summary>The operation result. Null until the window closes successfully.</summary>
    public object? OperationResult { get; private set; }

    /// <summary>
    /// Initialises the dialog UI. Use <see cref="Create(Func{IProgress{int},CancellationToken,Task}, CancellationTokenSource)"/> to create instances.
    /// </summary>
    public GenericProgressDialog()
    {
        InitializeComponent();
        // Bindings resolve against this window's own properties and CancelCommand.
        DataContext = this;
        Loaded += GenericProgressDialog_Loaded;
    }

    /// <summary>Creates a dialog for an operation that returns no value.</summary>
    public static GenericProgressDialog Create(Func<IProgress<int>, CancellationToken, Task> operation, CancellationTokenSource? cts = null)
    {
        ArgumentNullException.ThrowIfNull(operation);
        return new GenericProgressDialog
        {
            Cts = cts ?? new CancellationTokenSource(),
            Operation = async (progress, cancellationToken) =>
            {
                await operation(progress, cancellationToken);
                // Void operations yield null, so GetResult returns default for them.
                return null;
            }
        };
    }

    /// <summary>Creates a dialog for an operation that returns a value of type <typeparamref name="TResult"/>.</summary>
    public static GenericProgressDialog Create<TResult>(Func<IProgress<int>, CancellationToken, Task<TResult>> operation, CancellationTokenSource? cts = null)
    {
        ArgumentNullException.ThrowIfNull(operation);
        return new GenericProgressDialog
        {
            Cts = cts ?? new CancellationTokenSource(),
            Operation = async (progress, cancellationToken) => await operation(progress, cancellationToken)
        };
    }

    [DllImport("user32.dll", EntryPoint = "GetWindowLong", SetLastError = true)]
    private static extern int GetWindowLong(nint hWnd, int nIndex);

    [DllImport("user32.dll", EntryPoint = "SetWindowLong", SetLastError = true)]
    private static extern int SetWindowLong(nint hWnd, int nIndex, int dwNewLong);

    private const int GWL_STYLE = -16;
    private const int WS_SYSMENU = 0x00080000;

    private async void GenericProgressDialog_Loaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing ensures the operation starts only once, even if Loaded is raised again.
        Loaded -= GenericProgressDialog_Loaded;

        var hwnd = new WindowInteropHelper(this).Handle;
        // Clearing WS_SYSMENU removes the title-bar system menu and its close button. The window
        // handle exists by Loaded, so this cannot run in the constructor.
        SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_SYSMENU);

        if (Operation is null)
        {
            // Operation is null only when the parameterless constructor is used directly. Setting
            // DialogResult closes the window, which works only when it was shown with ShowDialog.
            DialogResult = false;
            return;
        }

        try
        {
            // Created on the UI thread, so reports from background threads are posted back there
            // before Progress is set.
            var progress = new Progress<int>(ReportProgress);
            OperationResult = await Operation(progress, Cts.Token);

            DialogResult = true;
        }
        catch (OperationCanceledException) when (Cts.IsCancellationRequested)
        {
            // Reached only when this dialog's token was cancelled. An OperationCanceledException
            // from another token goes to the general handler and shows the error box.
            DialogResult = false;
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Error: {ex.Message}", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            DialogResult = false;
        }
    }

    public void ReportProgress(int percent)
    {
        Progress = percent;
    }

    /// <summary>
    /// Returns the result of the operation. Null if <typeparamref name="TResult"/> was not specified or no result was returned.
    /// </summary>
    /// <typeparam name="TResult">The expected return type of the operation.</typeparam>
    public TResult? GetResult<TResult>() => OperationResult is not null ? (TResult)OperationResult : default;

    /// <summary>
    /// This only signals the token. The window stays open until the operation observes cancellation
    /// and throws.
    /// </summary>
    [RelayCommand]
    private void Cancel() => Cts.Cancel();
}
