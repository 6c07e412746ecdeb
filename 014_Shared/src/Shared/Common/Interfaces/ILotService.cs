/*
 * Declares the asynchronous contract for Lot records: lookup by Guid or by a set of ids, filtered
 * and paged listing, change tracking, saving a single lot and syncing many.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface ILotService
{
    Task<Lot?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<Lot>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null);
    Task<List<Lot>> GetAllAsync(string? search = null, LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Returns a nullable DateTime under the same LotFilter and includeDeleted options that
    /// GetUpdatedSinceAsync accepts.
    /// </summary>
    Task<DateTime?> GetLastUpdatedAtAsync(LotFilter? filter = null, bool includeDeleted = false);
    Task<List<Lot>> GetUpdatedSinceAsync(DateTime dateTime, LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Lot>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<Guid> SaveAsync(Lot lot);
    /// <summary>
    /// SyncManyAsync returns a plain Task, so it gives back no per-lot result.
    /// </summary>
    Task SyncManyAsync(List<Lot> lots);
}
