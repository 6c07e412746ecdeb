/*
 * Declares the asynchronous contract for EggSize records: lookup by Guid, full and paged listing,
 * change tracking, ordered navigation, and a single SaveAsync write.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IEggSizeService
{
    Task<EggSize> FindByIdAsync(Guid eggSizeId, string[]? includes = null);
    Task<List<EggSize>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Paging takes a page number and a page size with optional search text; unlike the list
    /// methods, it has no includeDeleted flag.
    /// </summary>
    Task<PaginatedResult<EggSize>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<List<EggSize>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<EggSize> GetFirstAsync(List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null);
    Task<EggSize> GetLastAsync(List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Next and Previous step from currentId in the order set by the optional OrderCriterion list,
    /// and they may return null.
    /// </summary>
    Task<EggSize?> GetNextAsync(Guid currentId, List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null);
    Task<EggSize?> GetPreviousAsync(Guid currentId, List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> SaveAsync(EggSize eggSize);
}
