/*
 * Declares the asynchronous contract for PackSpec records. It covers lookup by Guid or code,
 * listing, change tracking since a DateTime, paging with search text, ordered navigation, and
 * writes through Add, Update, Save and Delete.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IPackSpecService
{
    Task<PackSpec> FindByIdAsync(Guid id, string[]? includes = null);
    Task<PackSpec> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<PackSpec>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<PackSpec>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Paging takes a page number and a page size plus optional search text and returns a
    /// PaginatedResult; it has no includeDeleted flag.
    /// </summary>
    Task<PaginatedResult<PackSpec>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<PackSpec> GetFirstAsync(List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null);
    Task<PackSpec> GetLastAsync(List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Next and Previous step from currentId in the order set by the optional OrderCriterion list,
    /// and they may return null.
    /// </summary>
    Task<PackSpec?> GetNextAsync(Guid currentId, List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null);
    Task<PackSpec?> GetPreviousAsync(Guid currentId, List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(PackSpec packSpec);
    Task<Guid> UpdateAsync(PackSpec packSpec);
    Task<Guid> SaveAsync(PackSpec packSpec);
    Task<bool> DeleteAsync(PackSpec packSpec);
}
