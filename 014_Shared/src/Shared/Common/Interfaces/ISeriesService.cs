/*
 * Contract for series records. It supports lookup by id or by code, full listing, changes since a
 * timestamp, and paging by search text. Callers can step through first, last, next and previous
 * under optional order criteria, and can add, update, save and delete.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

public interface ISeriesService
 {
     Task<Series> FindByIdAsync(Guid seriesId, string[] includes = null);
     /// <summary>
     /// Code is a second lookup key next to the Guid and is passed as plain text.
     /// </summary>
     Task<Series> FindByCodeAsync(string code, string[] includes = null);
     Task<List<Series>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
     Task<List<Series>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
     Task<PaginatedResult<Series>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
     Task<Series> GetFirstAsync(List<OrderCriterion<Series>> orderCriteria = null, string[] includes = null);
     Task<Series> GetLastAsync(List<OrderCriterion<Series>> orderCriteria = null, string[] includes = null);
     /// <summary>
     /// Stepping is relative to currentId; pass the same orderCriteria as the first and last calls
     /// to keep a consistent order.
     /// </summary>
     Task<Series> GetNextAsync(Guid currentId, List<OrderCriterion<Series>> orderCriteria = null, string[] includes = null);
    Task<Series> GetPreviousAsync(Guid currentId, List<OrderCriterion<Series>> orderCriteria = null, string[] includes = null);
     Task<Guid> AddAsync(Series series);
     Task<Guid> UpdateAsync(Series series);
    Task<Guid> SaveAsync(Series series);
     /// <summary>
     /// Delete returns a bool rather than the Guid the write calls return.
     /// </summary>
     Task<bool> DeleteAsync(Series series);
}
