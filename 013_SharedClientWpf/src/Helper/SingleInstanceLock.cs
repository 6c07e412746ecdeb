using System.Security.Cryptography;
using System.Text;

namespace Shared.Client.Wpf.Helper;

/// <summary>
/// A machine-wide named mutex that only one running copy of the application can own. Dispose
/// releases it.
/// </summary>
public sealed class SingleInstanceLock : IDisposable
{
    private readonly Mutex _mutex;

    public bool HasOwnership { get; private set; }

    private SingleInstanceLock(string name)
    {
        _mutex = new Mutex(false, name);
        try
        {
            HasOwnership = _mutex.WaitOne(TimeSpan.Zero);
        }
        catch (AbandonedMutexException)
        {
            // The previous owner ended without releasing: the lock is ours now.
            HasOwnership = true;
        }
    }

    /// <summary>
    /// One lock per installation folder, so copies installed elsewhere do not block each other.
    /// </summary>
    public static SingleInstanceLock CreateForAppDirectory()
    {
        var directory = AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).ToUpperInvariant();
        var hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(directory)));
        return new SingleInstanceLock($@"Global\SingleInstance_{hash}");
    }

    public void Dispose()
    {
        if (HasOwnership)
        {
            _mutex.ReleaseMutex();
            HasOwnership = false;
        }

        _mutex.Dispose();
    }
}
