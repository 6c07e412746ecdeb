using System.Windows.Threading;
using Shared.Ui.Interfaces;

namespace Shared.Wpf.Helper;

/// <summary>
/// Runs work on the WPF application's dispatcher thread; on that thread it runs the work at once.
/// </summary>
public class WpfUIThreadHelper : IUIThreadHelper
{
    private static Dispatcher Dispatcher => Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;

    public void RunOnUIThread(Action action)
    {
        if (Dispatcher.CheckAccess())
        {
            action();
            return;
        }

        Dispatcher.Invoke(action);
    }

    public Task RunOnUIThreadAsync(Action action)
    {
        if (Dispatcher.CheckAccess())
        {
            action();
            return Task.CompletedTask;
        }

        return Dispatcher.InvokeAsync(action).Task;
    }

    public Task RunOnUIThreadAsync(Func<Task> asyncAction)
    {
        if (Dispatcher.CheckAccess())
        {
            return asyncAction();
        }

        return Dispatcher.InvokeAsync(asyncAction).Task.Unwrap();
    }
}
