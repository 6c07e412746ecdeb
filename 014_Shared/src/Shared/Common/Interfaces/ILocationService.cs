/*
 * Declares the asynchronous contract for Location records. It covers lookup by Guid, the virtual
 * locations for one egg grader, listing with search text and a LocationFilter, paging, change
 * tracking since a DateTime, and ordered navigation. Writes go through Add, Update, Save and
 * Delete.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface ILocationService
{
    Task<Location> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<Location>> GetVirtualForEggGraderAsync(Guid eggGraderId, string[]? includes = null);
    Task<List<Location>> GetAllAsync(string? search = null, LocationFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Unlike GetAllAsync and GetPaginatedAsync, this change query takes no LocationFilter.
    /// </summary>
    Task<List<Location>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Location>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, LocationFilter? filter = null, string[]? includes = null);
    Task<Location> GetFirstAsync(List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null);
    Task<Location> GetLastAsync(List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Next and Previous step from currentId under the optional OrderCriterion list and may return
    /// null, while First and Last are declared non-nullable.
    /// </summary>
    Task<Location?> GetNextAsync(Guid currentId, List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null);
    Task<Location?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(Location location);
    Task<Guid> UpdateAsync(Location location);
    Task<Guid> SaveAsync(Location location);
    Task<bool> DeleteAsync(Location location);
}
