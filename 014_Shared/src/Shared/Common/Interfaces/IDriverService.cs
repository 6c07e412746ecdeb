/*
 * Contract for drivers. It offers lookups by id or code, a full list, a searched page, rows
 * updated since a time, ordered first, last, next and previous navigation, single-row writes
 * returning a Guid, a delete returning a bool, and a batch save.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Drivers: lookups, lists, paging, navigation and persistence.
/// </summary>
public interface IDriverService
{
    /// <summary>
    /// Unlike the carrier and customer contracts, the driver lookups and navigation return a
    /// non-nullable Driver.
    /// </summary>
    Task<Driver> FindByIdAsync(Guid id, string[]? includes = null);
    Task<Driver> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Driver>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Paging here takes only a search string: no filter and no order criteria.
    /// </summary>
    Task<PaginatedResult<Driver>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<List<Driver>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<Driver> GetFirstAsync(List<OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null);
    Task<Driver> GetLastAsync(List<OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null);
    Task<Driver> GetNextAsync(Guid currentId, List<OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null);
    Task<Driver> GetPreviousAsync(Guid currentId, List<OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(Driver driver);
    Task<Guid> UpdateAsync(Driver driver);
    Task<Guid> SaveAsync(Driver driver);
    Task<bool> DeleteAsync(Driver driver);
    /// <summary>
    /// Saves many drivers in one call and reports the outcome as a single SaveManyResult.
    /// </summary>
    Task<SaveManyResult> SaveManyAsync(List<Driver> drivers);
}
