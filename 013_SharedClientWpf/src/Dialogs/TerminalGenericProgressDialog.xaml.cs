/*
 * Runs a caller-supplied asynchronous operation in a modal WPF dialog as soon as it loads, shows
 * its progress and message, and closes itself with the outcome. Both Create overloads wrap the
 * operation into one delegate returning object, so work with and without a result takes the same
 * path. On load, the system menu is stripped, the operation is awaited with a progress reporter
 * feeding the bound Progress property, and DialogResult reports success. The result is kept for
 * GetResult, and the Cancel command signals the shared token source.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.Dialogs;

[ObservableObject]
public partial class TerminalGenericProgressDialog : TerminalDialog
{
    [ObservableProperty]
    public partial int Progress { get; set; }

    [ObservableProperty]
    public partial bool IsIndeterminate { get; set; }

    /// <summary>
    /// The operation's token comes from this source, and Cancel signals it; passing your own source
    /// to Create lets outside code cancel the work too.
    /// </summary>
    public required CancellationTokenSource Cts { get; init; }

    /// <summary>
    /// Only Create sets this; a dialog built with plain new has no operation and closes at once
    /// with DialogResult false.
    /// </summary>
    private Func<IProgress<int>, CancellationToken, Task<object?>>? Operation { get; init; }
    public object? OperationResult { get; private set; }


    [ObservableProperty]
    public partial string? Message { get; set; } = "A processar...";

    [ObservableProperty]
    public partial bool IsCancelable { get; set; } = true;

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

    private const int GWL_STYLE = -16;
    private const int WS_SYSMENU = 0x80000;

    public TerminalGenericProgressDialog()
    {
        InitializeComponent();

        // The XAML bindings read Progress, Message and the other properties from the dialog
        // itself.
        DataContext = this;
        Loaded += GenericProgressDialog_Loaded;
    }

    public static TerminalGenericProgressDialog Create(Func<IProgress<int>, CancellationToken, Task> operation, CancellationTokenSource? cts = null)
    {
        ArgumentNullException.ThrowIfNull(operation);

        return new TerminalGenericProgressDialog
        {
            Cts = cts ?? new CancellationTokenSource(),
            Operation = async (progress, cancellationToken) =>
            {
                await operation(progress, cancellationToken);
                // Work without a result yields null, so GetResult then returns default.
                return null;
            },
        };
    }

    public static TerminalGenericProgressDialog Create<TResult>(Func<IProgress<int>, CancellationToken, Task<TResult>> operation, CancellationTokenSource? cts = null)
    {
        ArgumentNullException.ThrowIfNull(operation);

        return new TerminalGenericProgressDialog
        {
            Cts = cts ?? new CancellationTokenSource(),
            Operation = async (progress, cancellationToken) =>
            {
                return await operation(progress, cancellationToken);
            },
        };
    }

    private async void GenericProgressDialog_Loaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing first ensures the operation runs only once, even if Loaded is raised
        // again.
        Loaded -= GenericProgressDialog_Loaded;

        // Remove system menu items (minimize/maximize/close)
        var hwnd = new WindowInteropHelper(this).Handle;
        var style = GetWindowLong(hwnd, GWL_STYLE);
        // Clearing the WS_SYSMENU bit removes the title-bar close box, so the user cannot close
        // the dialog while the operation runs.
        SetWindowLong(hwnd, GWL_STYLE, style & ~WS_SYSMENU);

        if (Operation is null)
        {
            DialogResult = false;
            return;
        }

        // Progress<int> is created here on the UI thread, so reports raised from other threads are
        // posted back to it before Progress changes.
        var progress = new Progress<int>(ReportProgress);

        try
        {
            OperationResult = await Operation(progress, Cts.Token);
            DialogResult = true;
        }
        catch (OperationCanceledException) when (Cts.IsCancellationRequested)
        {
            // This path is taken only when the source was actually signalled; any other
            // OperationCanceledException falls through to the general handler and is shown as an
            // error.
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

    public TResult? GetResult<TResult>()
    {
        // If the stored result is not of type TResult, this cast throws InvalidCastException.
        if (OperationResult is not null)
            return (TResult?)OperationResult;

        return default;
    }

    [RelayCommand]
    private void Cancel()
    {
        Cts.Cancel();
    }
}
