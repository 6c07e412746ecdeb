/*
 * Contract for terminal records. It offers lookup by id or code, filtered and searchable full and
 * paged listings, and changes since a timestamp. It also supports selection by terminal type code,
 * ordered first, last, next and previous stepping, and add, update, save and delete.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

public interface ITerminalService
{
    Task<Terminal> FindByIdAsync(Guid id, string[] includes = null);
    Task<Terminal> FindByCodeAsync(string code, string[] includes = null);
    /// <summary>
    /// A TerminalFilter and search text narrow the full and paged listings, and both are optional.
    /// </summary>
    Task<List<Terminal>> GetAllAsync(string search = null, TerminalFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<List<Terminal>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Terminal>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, TerminalFilter filter = null, string[] includes = null);
    /// <summary>
    /// Terminals are selected by the type's code string here, not by a type id, and a list is
    /// returned.
    /// </summary>
    Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[] includes = null);
    Task<Terminal> GetFirstAsync(List<OrderCriterion<Terminal>> orderCriteria = null, string[] includes = null);
    Task<Terminal> GetLastAsync(List<OrderCriterion<Terminal>> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// Stepping is relative to currentId; reuse the orderCriteria given to first and last to keep a
    /// stable order.
    /// </summary>
    Task<Terminal> GetNextAsync(Guid currentId, List<OrderCriterion<Terminal>> orderCriteria = null, string[] includes = null);
    Task<Terminal> GetPreviousAsync(Guid currentId, List<OrderCriterion<Terminal>> orderCriteria = null, string[] includes = null);
    Task<Guid> AddAsync(Terminal terminal);
    Task<Guid> UpdateAsync(Terminal terminal);
    Task<Guid> SaveAsync(Terminal terminal);
    /// <summary>
    /// Delete returns a bool, unlike the Guid from add, update and save.
    /// </summary>
    Task<bool> DeleteAsync(Terminal terminal);
}
