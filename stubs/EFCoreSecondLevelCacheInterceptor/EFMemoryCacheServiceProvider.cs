// Stand-in for the EFCoreSecondLevelCacheInterceptor package: the in-memory store of cached query results.
using System.Collections.Concurrent;

namespace EFCoreSecondLevelCacheInterceptor
{
    /// <summary>
    /// The package's IEFCacheServiceProvider also declares members to insert, read and invalidate
    /// cached entries; this stub's interface declares only ClearAllCachedEntries.
    /// </summary>
    public interface IEFCacheServiceProvider
    {
        void ClearAllCachedEntries();
    }

    public class EFMemoryCacheServiceProvider(EFCoreSecondLevelCacheOptions options) : IEFCacheServiceProvider
    {
        private sealed class Entry(EFTableRows value, DateTime expiresAt)
        {
            public EFTableRows Value { get; } = value;
            public DateTime ExpiresAt { get; set; } = expiresAt;
        }

        private readonly ConcurrentDictionary<string, Entry> _entries = new();

        internal bool TryGet(string key, out EFTableRows? value)
        {
            value = null;
            if (!_entries.TryGetValue(key, out var entry)) return false;

            var now = DateTime.UtcNow;
            if (options.ExpirationMode != CacheExpirationMode.NeverRemove && entry.ExpiresAt <= now)
            {
                _entries.TryRemove(key, out _);
                return false;
            }
            if (options.ExpirationMode == CacheExpirationMode.Sliding)
            {
                entry.ExpiresAt = now + options.Timeout;
            }
            value = entry.Value;
            return true;
        }

        internal void Set(string key, EFTableRows value)
        {
            _entries[key] = new Entry(value, DateTime.UtcNow + options.Timeout);
        }

        public void ClearAllCachedEntries()
        {
            _entries.Clear();
        }
    }
}
