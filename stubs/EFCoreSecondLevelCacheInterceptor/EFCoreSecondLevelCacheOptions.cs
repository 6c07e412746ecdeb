// Stand-in for the EFCoreSecondLevelCacheInterceptor package: only the members this project calls
// (AddEFSecondLevelCache and its options, SecondLevelCacheInterceptor, IEFCacheServiceProvider,
// CacheExpirationMode). Query results are kept in process memory.
using Microsoft.Extensions.DependencyInjection;

namespace EFCoreSecondLevelCacheInterceptor
{
    public enum CacheExpirationMode
    {
        Absolute,
        Sliding,
        NeverRemove
    }

    public class EFCoreSecondLevelCacheOptions
    {
        internal string CacheKeyPrefix { get; private set; } = "EF_";
        internal bool EnableLogging { get; private set; }
        internal TimeSpan DbCallsIfCachingProviderIsDownTimeout { get; private set; } = TimeSpan.FromMinutes(1);
        internal bool CacheAllQueriesEnabled { get; private set; }
        internal CacheExpirationMode ExpirationMode { get; private set; } = CacheExpirationMode.Absolute;
        internal TimeSpan Timeout { get; private set; } = TimeSpan.FromMinutes(30);

        /// <summary>Keeps the cached results in this process's memory (the only provider of the stand-in).</summary>
        public EFCoreSecondLevelCacheOptions UseMemoryCacheProvider() => this;

        public EFCoreSecondLevelCacheOptions ConfigureLogging(bool enable = false)
        {
            EnableLogging = enable;
            return this;
        }

        public EFCoreSecondLevelCacheOptions UseCacheKeyPrefix(string prefix)
        {
            CacheKeyPrefix = prefix;
            return this;
        }

        /// <summary>The memory provider is never down; the value is kept for the same call shape.</summary>
        public EFCoreSecondLevelCacheOptions UseDbCallsIfCachingProviderIsDown(TimeSpan nextAvailabilityCheck)
        {
            DbCallsIfCachingProviderIsDownTimeout = nextAvailabilityCheck;
            return this;
        }

        public EFCoreSecondLevelCacheOptions CacheAllQueries(CacheExpirationMode expirationMode, TimeSpan timeout)
        {
            CacheAllQueriesEnabled = true;
            ExpirationMode = expirationMode;
            Timeout = timeout;
            return this;
        }
    }

    public static class EFServiceCollectionExtensions
    {
        public static IServiceCollection AddEFSecondLevelCache(this IServiceCollection services, Action<EFCoreSecondLevelCacheOptions> options)
        {
            var cacheOptions = new EFCoreSecondLevelCacheOptions();
            options(cacheOptions);
            services.AddSingleton(cacheOptions);
            services.AddSingleton<IEFCacheServiceProvider, EFMemoryCacheServiceProvider>();
            services.AddSingleton<SecondLevelCacheInterceptor>();
            return services;
        }
    }
}
