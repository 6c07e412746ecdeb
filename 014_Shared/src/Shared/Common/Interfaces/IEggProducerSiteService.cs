/*
 * Declares the asynchronous contract for EggProducerSite records: lookup by Guid or code, listing
 * with search text and a filter, paging, change tracking since a DateTime, ordered navigation, and
 * writes. The navigation methods share one pattern. An optional list of OrderCriterion sets the
 * sort, GetFirstAsync and GetLastAsync return the two ends, and GetNextAsync and GetPreviousAsync
 * step from a current Guid.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IEggProducerSiteService
{
    Task<EggProducerSite> FindByIdAsync(Guid id, string[]? includes = null);
    Task<EggProducerSite> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<EggProducerSite>> GetAllAsync(string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<EggProducerSite>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null);
    Task<List<EggProducerSite>> GetUpdatedSinceAsync(DateTime dateTime, EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<EggProducerSite> GetFirstAsync(List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null);
    Task<EggProducerSite> GetLastAsync(List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Next and Previous declare a nullable result, so callers must handle null; First and Last are
    /// declared non-nullable.
    /// </summary>
    Task<EggProducerSite?> GetNextAsync(Guid currentId, List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null);
    Task<EggProducerSite?> GetPreviousAsync(Guid currentId, List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(EggProducerSite eggProducerSite);
    Task<Guid> UpdateAsync(EggProducerSite eggProducerSite);
    /// <summary>
    /// SaveAsync sits beside AddAsync and UpdateAsync as a third write, and it also returns a Guid.
    /// </summary>
    Task<Guid> SaveAsync(EggProducerSite eggProducerSite);
    Task<bool> DeleteAsync(EggProducerSite eggProducerSite);
}
