/*
 * Caches service results in IMemoryCache. A double-checked, per-key SemaphoreSlim makes concurrent
 * misses on one key run the factory once; the other callers wait and then read the stored value.
 * BuildCacheKey makes keys from the scope type, the operation, the sorted includes and the deleted
 * flag.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Caching.Memory;
using Shared.Common.Interfaces;

namespace Shared.Common.Caching;

/// <summary>
/// IServiceCache on IMemoryCache: one factory call per key at a time, entries expire after the given ttl
/// (five minutes when none is given).
/// </summary>
public class MemoryServiceCache : IServiceCache
{
    private static readonly TimeSpan DefaultTtl = TimeSpan.FromMinutes(5);

    private readonly IMemoryCache _memoryCache;
    /// <summary>
    /// A semaphore is created on the first miss for a key and kept; Remove evicts only the cached
    /// value.
    /// </summary>
    private readonly ConcurrentDictionary<string, SemaphoreSlim> _keyLocks = new();

    public MemoryServiceCache(IMemoryCache memoryCache)
    {
        _memoryCache = memoryCache;
    }

    public async Task<T> GetOrCreateAsync<T>(string key, TimeSpan? ttl, Func<CancellationToken, Task<T>> factory, CancellationToken ct = default)
    {
        if (TryGet<T>(key, out var cached))
            return cached;

        var keyLock = _keyLocks.GetOrAdd(key, _ => new SemaphoreSlim(1, 1));
        await keyLock.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            // A caller that waited while another ran the factory finds the value here and returns
            // it.
            if (TryGet(key, out cached))
                return cached;

            // If the factory throws or ct is cancelled, nothing is stored, and finally releases
            // the lock so the next caller tries again.
            var value = await factory(ct).ConfigureAwait(false);
            _memoryCache.Set(key, value, ttl ?? DefaultTtl);
            return value;
        }
        finally
        {
            keyLock.Release();
        }
    }

    public string BuildCacheKey<TScope>(string operation, string[]? includes = null, bool includeDeleted = false)
    {
        // Ordinal sorting makes include order irrelevant: includes ["B","A"] with operation "All"
        // on Ns.Foo give "Ns.Foo:All:A,B:False".
        var includesPart = includes is { Length: > 0 }
            ? string.Join(",", includes.OrderBy(i => i, StringComparer.Ordinal))
            : string.Empty;

        return $"{typeof(TScope).FullName}:{operation}:{includesPart}:{includeDeleted}";
    }

    public bool TryGet<T>(string key, out T value)
    {
        // A stored value of another type counts as a miss.
        if (_memoryCache.TryGetValue(key, out var cached) && cached is T typed)
        {
            value = typed;
            return true;
        }

        value = default!;
        return false;
    }

    public void Remove(string key)
    {
        _memoryCache.Remove(key);
    }
}
