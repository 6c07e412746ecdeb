/*
 * Contract for units of measure. It offers lookup by id, filtered and searchable full and paged
 * listings, changes since a timestamp, and a system base unit query. It also provides ordered
 * first, last, next and previous stepping, and add, update, save and delete.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

public interface IUOMService
{
    Task<UOM> FindByIdAsync(Guid uomId, string[] includes = null);
    Task<List<UOM>> GetAllAsync(string search = null, UomFilter filter = null, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Unlike the other services' changes-since calls, this one also accepts a UomFilter.
    /// </summary>
    Task<List<UOM>> GetUpdatedSinceAsync(DateTime dateTime, UomFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<UOM>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, UomFilter filter = null, string[] includes = null);
    /// <summary>
    /// Returns one UOM with no search key, so the base unit is chosen by the service.
    /// </summary>
    Task<UOM> GetSystemBaseUnitAsync(string[] includes = null);
    /// <summary>
    /// Navigation here takes a UomFilter before the orderCriteria, so stepping can stay within a
    /// filtered subset when the same filter is passed on every call.
    /// </summary>
    Task<UOM> GetFirstAsync(UomFilter filter = null, List<OrderCriterion<UOM>> orderCriteria = null, string[] includes = null);
    Task<UOM> GetLastAsync(UomFilter filter = null, List<OrderCriterion<UOM>> orderCriteria = null, string[] includes = null);
    Task<UOM> GetNextAsync(Guid currentId, UomFilter filter = null, List<OrderCriterion<UOM>> orderCriteria = null, string[] includes = null);
    Task<UOM> GetPreviousAsync(Guid currentId, UomFilter filter = null, List<OrderCriterion<UOM>> orderCriteria = null, string[] includes = null);
    Task<Guid> AddAsync(UOM uom);
    Task<Guid> UpdateAsync(UOM uom);
    Task<Guid> SaveAsync(UOM uom);
    /// <summary>
    /// Delete returns a bool, unlike the Guid from add, update and save.
    /// </summary>
    Task<bool> DeleteAsync(UOM uom);
}
