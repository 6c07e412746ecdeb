/*
 * Contract shared by the repositories of all BaseDbEntity types: every member is asynchronous,
 * related data is requested through includes as navigation path strings, and the second interface
 * repeats the list, count, paging, navigation and updated-since reads with a filter object of the
 * entity's own type.
 */
using System.Linq.Expressions;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.DB.Interfaces;

/// <summary>
/// Data access for one entity type: lookups, lists, paging, navigation, persistence and sync.
/// Reads are untracked; soft-deleted rows are left out unless includeDeleted is set.
/// </summary>
public interface IBaseEntityRepository<T> where T : BaseDbEntity
{
    Task<T?> FindByIdAsync(Guid id, string[]? includes = null);
    /// <summary>
    /// FindByAsync returns a single match or null; GetByAsync, below, returns all rows whose
    /// selected value equals value.
    /// </summary>
    Task<T?> FindByAsync<TValue>(Expression<Func<T, TValue>> selector, TValue value, string[]? includes = null);
    Task<List<T>> GetByAsync<TValue>(Expression<Func<T, TValue>> selector, TValue value, string[]? includes = null);
    Task<List<T>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null);
    Task<List<T>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<int> GetCountAsync(bool includeDeleted = false);
    Task<PaginatedResult<T>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null, List<OrderCriterion<T>>? orderCriteria = null);
    Task<T?> GetFirstAsync(List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null);
    Task<T?> GetLastAsync(List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Next and previous are taken relative to the row with currentId under the same orderCriteria,
    /// giving record-by-record browsing.
    /// </summary>
    Task<T?> GetNextAsync(Guid currentId, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null);
    Task<T?> GetPreviousAsync(Guid currentId, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Null when there is nothing to read; a returned time can be passed to GetUpdatedSinceAsync to
    /// fetch later changes.
    /// </summary>
    Task<DateTime?> GetLastUpdatedAtAsync(bool includeDeleted = false);
    Task<List<T>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<T> AddAsync(T entity);
    Task<T> UpdateAsync(T entity);
    Task<T> AddOrUpdateAsync(T entity);
    Task<bool> DeleteAsync(T entity);
    Task<bool> DeleteAsync(Guid id);
    /// <summary>
    /// SyncAsync, SyncManyAsync and SyncAllAsync take entities already built by the caller and
    /// return no result.
    /// </summary>
    Task SyncAsync(T entity);
    Task SyncManyAsync(List<T> entities);
    Task SyncAllAsync(List<T> entities);
    /// <summary>
    /// Fills the named navigations on entities already in hand; the list overload does this for
    /// many at once.
    /// </summary>
    Task LoadIncludes(T entity, string[] includes);
    Task LoadIncludes(List<T> entities, string[] includes);
}

/// <summary>
/// The repository of an entity that has its own filter type.
/// </summary>
public interface IBaseEntityRepository<T, TFilter> : IBaseEntityRepository<T>
    where T : BaseDbEntity
    where TFilter : class
{
    /// <summary>
    /// Only this overload exposes isTracking, so tracked reads need the filtered interface.
    /// </summary>
    Task<List<T>> GetAllAsync(string? search = null, TFilter? filter = null, string[]? includes = null, bool includeDeleted = false, bool isTracking = false);
    /// <summary>
    /// filter has no default here, which keeps this overload apart from the base
    /// GetCountAsync(bool).
    /// </summary>
    Task<int> GetCountAsync(TFilter? filter, bool includeDeleted = false);
    Task<PaginatedResult<T>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, TFilter? filter, string[]? includes = null, List<OrderCriterion<T>>? orderCriteria = null);
    Task<T?> GetFirstAsync(TFilter? filter, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null);
    Task<T?> GetLastAsync(TFilter? filter, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null);
    Task<T?> GetNextAsync(Guid currentId, TFilter? filter, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null);
    Task<T?> GetPreviousAsync(Guid currentId, TFilter? filter, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null);
    Task<DateTime?> GetLastUpdatedAtAsync(TFilter? filter, bool includeDeleted = false);
    Task<List<T>> GetUpdatedSinceAsync(DateTime dateTime, TFilter? filter, string[]? includes = null, bool includeDeleted = false);
}
