namespace Shared.Common.Interfaces;

/// <summary>
/// Defines the contract for a service cache.
/// </summary>
public interface IServiceCache
{
    /// <summary>
    /// Gets the cached value for the specified key or creates and caches a value using the factory if not found.
    /// </summary>
    Task<T> GetOrCreateAsync<T>(string key, TimeSpan? ttl, Func<CancellationToken, Task<T>> factory, CancellationToken ct = default);
    Task<T> GetOrCreateAsync<T>(string key, Func<CancellationToken, Task<T>> factory, CancellationToken ct = default) => GetOrCreateAsync(key, null, factory, ct);

    /// <summary>
    /// Builds a cache key based on the scope type, operation, includes, and deleted flag.
    /// </summary>
    string BuildCacheKey<TScope>(string operation, string[] includes = null, bool includeDeleted = false);

    /// <summary>
    /// Tries to get a cached value for the specified key.
    /// </summary>
    bool TryGet<T>(string key, out T value);

    /// <summary>
    /// Removes the cached value for the specified key.
    /// </summary>
    void Remove(string key);
}
