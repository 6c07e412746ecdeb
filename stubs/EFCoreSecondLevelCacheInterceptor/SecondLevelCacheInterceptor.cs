// Stand-in for the EFCoreSecondLevelCacheInterceptor package: the command interceptor. Reads
// (SELECT outside a transaction) are answered from the cache when the same command text and
// parameter values ran before; any write command empties the cache.
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace EFCoreSecondLevelCacheInterceptor
{
    public partial class SecondLevelCacheInterceptor(EFCoreSecondLevelCacheOptions options, IEFCacheServiceProvider cacheServiceProvider)
        : DbCommandInterceptor
    {
        private readonly EFMemoryCacheServiceProvider _cache = (EFMemoryCacheServiceProvider)cacheServiceProvider;

        [GeneratedRegex(@"^\s*(SELECT|WITH)\b", RegexOptions.IgnoreCase)]
        private static partial Regex ReadCommandRegex();

        [GeneratedRegex(@"\b(INSERT|UPDATE|DELETE|MERGE|CREATE|ALTER|DROP|TRUNCATE)\b", RegexOptions.IgnoreCase)]
        private static partial Regex WriteCommandRegex();

        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            return FromCache(command, result);
        }

        public override ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default)
        {
            return ValueTask.FromResult(FromCache(command, result));
        }

        public override DbDataReader ReaderExecuted(DbCommand command, CommandExecutedEventData eventData, DbDataReader result)
        {
            return ToCache(command, result);
        }

        public override ValueTask<DbDataReader> ReaderExecutedAsync(DbCommand command, CommandExecutedEventData eventData, DbDataReader result, CancellationToken cancellationToken = default)
        {
            return ValueTask.FromResult(ToCache(command, result));
        }

        public override int NonQueryExecuted(DbCommand command, CommandExecutedEventData eventData, int result)
        {
            InvalidateOnWrite(command);
            return result;
        }

        public override ValueTask<int> NonQueryExecutedAsync(DbCommand command, CommandExecutedEventData eventData, int result, CancellationToken cancellationToken = default)
        {
            InvalidateOnWrite(command);
            return ValueTask.FromResult(result);
        }

        public override object? ScalarExecuted(DbCommand command, CommandExecutedEventData eventData, object? result)
        {
            InvalidateOnWrite(command);
            return result;
        }

        public override ValueTask<object?> ScalarExecutedAsync(DbCommand command, CommandExecutedEventData eventData, object? result, CancellationToken cancellationToken = default)
        {
            InvalidateOnWrite(command);
            return ValueTask.FromResult(result);
        }

        private InterceptionResult<DbDataReader> FromCache(DbCommand command, InterceptionResult<DbDataReader> result)
        {
            if (!IsCacheable(command)) return result;

            return _cache.TryGet(GetKey(command), out var rows)
                ? InterceptionResult<DbDataReader>.SuppressWithResult(new EFTableRowsDataReader(rows!))
                : result;
        }

        private DbDataReader ToCache(DbCommand command, DbDataReader result)
        {
            if (result is EFTableRowsDataReader) return result;

            if (!IsCacheable(command))
            {
                InvalidateOnWrite(command);
                return result;
            }

            EFTableRows rows;
            using (result)
            {
                rows = EFTableRows.Load(result);
            }
            _cache.Set(GetKey(command), rows);
            return new EFTableRowsDataReader(rows);
        }

        private bool IsCacheable(DbCommand command)
        {
            // Only the cache-all option turns caching on in this stub; the package also caches
            // single queries marked with Cacheable().
            return options.CacheAllQueriesEnabled
                && command.Transaction == null
                && ReadCommandRegex().IsMatch(command.CommandText)
                && !WriteCommandRegex().IsMatch(command.CommandText);
        }

        private void InvalidateOnWrite(DbCommand command)
        {
            if (WriteCommandRegex().IsMatch(command.CommandText))
            {
                // Any write clears every cached entry here, while the package removes only the
                // entries that depend on the tables the command changed.
                _cache.ClearAllCachedEntries();
            }
        }

        private string GetKey(DbCommand command)
        {
            var key = new StringBuilder(options.CacheKeyPrefix);
            key.Append(command.Connection?.Database).Append('|').Append(command.CommandText);
            foreach (DbParameter parameter in command.Parameters)
            {
                key.Append('|').Append(parameter.ParameterName).Append('=').Append(parameter.DbType).Append(':');
                key.Append(parameter.Value switch
                {
                    null or DBNull => "<null>",
                    byte[] bytes => Convert.ToBase64String(bytes),
                    var value => Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)
                });
            }
            return key.ToString();
        }
    }
}
