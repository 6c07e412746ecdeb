namespace Shared.Common.Disposables;

/// <summary>
/// Runs an action once when disposed: the end of a using scope (e.g. a suspended change tracking).
/// </summary>
public sealed class DisposableAction(Action action) : IDisposable
{
    private Action? _action = action;

    public void Dispose()
    {
        Interlocked.Exchange(ref _action, null)?.Invoke();
    }
}
