/*
 * Allocates consecutive numbers per scope from SequenceCounter rows: per production day for lots,
 * per company prefix and extension digit for SSCCs, and per series, destination and day for LPNs.
 * Each public method builds a normalized scope key and an init delegate that fills the scope
 * columns, which is used only when the row is first created. AllocateNextAsync finds the row by
 * the SHA-256 hash of that key and either inserts or increments it. It retries on concurrency
 * conflicts or on duplicate inserts from parallel callers.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Shared.DB.Services;

public class DBSequenceCounterService(
    AppDbContext dbContext,
    ILogger<DBSequenceCounterService> logger,
    ISequenceCounterRepository sequenceCounterRepository,
    IEntityEventStore entityEventStore
    ) : DBBaseEntityService<SequenceCounter>(dbContext, sequenceCounterRepository, entityEventStore), ISequenceCounterService
{
    private readonly ILogger<DBSequenceCounterService> _logger = logger;
    private readonly ISequenceCounterRepository _sequenceCounterRepository = sequenceCounterRepository;

    public async Task<long> AllocateNextLotNumberAsync(DateTime productionDate)
    {
        return await AllocateNextAsync(
            BuildLotScopeKey(productionDate),
            SequenceScopeTypeCode.Lot,
            sc => sc.ProductionDate = productionDate.Date);
    }

    public async Task<long> AllocateNextSsccNumberAsync(string gs1CompanyPrefix, int extensionDigit)
    {
        return await AllocateNextAsync(
            BuildSsccScopeKey(gs1CompanyPrefix, extensionDigit),
            SequenceScopeTypeCode.Sscc,
            sc =>
            {
                sc.Gs1CompanyPrefix = gs1CompanyPrefix;
                sc.ExtensionDigit = extensionDigit;
            });
    }

    public async Task<long> AllocateNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date)
    {
        return await AllocateNextAsync(
            BuildLpnScopeKey(series, destinationLocation, date.Date),
            SequenceScopeTypeCode.Lpn,
            sc =>
            {
                sc.SeriesId = series.Id;
                sc.DestinationLocationId = destinationLocation.Id;
                sc.Date = date.Date;
            });
    }

    /// <summary>
    /// The first call for a key returns 1 and stores NextNumber 2; later calls return NextNumber
    /// and store it plus one, so a stored 7 returns 7 and saves 8.
    /// </summary>
    private async Task<long> AllocateNextAsync(string scopeKey, SequenceScopeTypeCode scopeType, Action<SequenceCounter> init)
    {
        var scopeKeyHash = ComputeHash(scopeKey);
        int attempt = 1;
        int maxAttempts = 50;
        const int start_number = 1;

        while (attempt <= maxAttempts)
        {
            try
            {
                // The row is re-read on every attempt, so a retry after a conflict sees the row or
                // number written by the competing caller.
                var counter = await _sequenceCounterRepository.FindByAsync(x => x.ScopeKeyHash, scopeKeyHash);

                if (counter is null)
                {
                    counter = new SequenceCounter
                    {
                        SequenceScopeTypeCode = scopeType,
                        ScopeKey = scopeKey,
                        ScopeKeyHash = scopeKeyHash,
                        NextNumber = start_number + 1,
                        ConcurrencyVersion = 0
                    };
                    init(counter);
                    await _sequenceCounterRepository.AddAsync(counter);
                    return start_number;
                }

                var allocated = counter.NextNumber;
                counter.NextNumber = counter.NextNumber + 1;
                await _sequenceCounterRepository.UpdateAsync(counter);
                return allocated;
            }
            catch (DbUpdateConcurrencyException ex)
            {
                _logger.LogDebug(ex, $"Concurrency conflict allocating {scopeType} for {scopeKey} (attempt {attempt})");
            }
            catch (DbUpdateException ex) when (IsUniqueConstraintViolation(ex))
            {
                _logger.LogDebug(ex, $"Unique-constraint race inserting counter for {scopeKey} (attempt {attempt})");
            }

            // The backoff doubles from 1 ms and caps at 64 ms from attempt 7, so all 50 attempts
            // wait about 2.9 seconds in total before the TimeoutException.
            await Task.Delay((int)Math.Pow(2, Math.Min(attempt - 1, 6)));
            attempt++;
        }

        throw new TimeoutException($"Could not allocate sequence number after multiple retries.");
    }

    /// <summary>
    /// Only the yyyy-MM-dd part is used, so any time of day on one production date maps to the same
    /// counter.
    /// </summary>
    private static string BuildLotScopeKey(DateTime productionDate)
    {
        var prod = productionDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        return ("lot|prod:" + prod).ToLowerInvariant();
    }

    /// <summary>
    /// The prefix is trimmed and everything lowercased, so " AB12 " and "ab12" share a counter;
    /// prefix 12345 with digit 0 gives sscc|gs1:12345|ext:0.
    /// </summary>
    private static string BuildSsccScopeKey(string gs1CompanyPrefix, int extensionDigit)
    {
        return $"sscc|gs1:{gs1CompanyPrefix.Trim()}|ext:{extensionDigit}".ToLowerInvariant();
    }

    private static string BuildLpnScopeKey(Guid seriesId, Guid destinationLocationId, DateTime date)
    {
        var dateStr = date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        return $"lpn|ser:{seriesId}|loc:{destinationLocationId}|date:{dateStr}".ToLowerInvariant();
    }

    /// <summary>
    /// Series and location must have Ids; a null Id makes .Value throw before any counter is
    /// touched.
    /// </summary>
    private static string BuildLpnScopeKey(Series series, Location destinationLocation, DateTime date)
        => BuildLpnScopeKey(series.Id!.Value, destinationLocation.Id!.Value, date.Date);

    /// <summary>
    /// The hash is 32 bytes of SHA-256 over the UTF-8 key, giving a fixed-size lookup value for
    /// keys of any length.
    /// </summary>
    private static byte[] ComputeHash(string s)
    {
        using var sha = SHA256.Create();
        return sha.ComputeHash(Encoding.UTF8.GetBytes(s));
    }

    /// <summary>
    /// Only these provider error codes from SQL Server or SQLite count as a duplicate insert; any
    /// other DbUpdateException escapes the retry loop.
    /// </summary>
    private static bool IsUniqueConstraintViolation(DbUpdateException ex)
    {
        return ex.InnerException is Microsoft.Data.SqlClient.SqlException sql &&
               (sql.Number == 2627 || sql.Number == 2601) ||
               ex.InnerException is Microsoft.Data.Sqlite.SqliteException sqlite &&
               sqlite.SqliteErrorCode == 19;
    }
}
