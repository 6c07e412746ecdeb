/*
 * Contract for terminal templates. It offers lookup by id, full listing, changes since a
 * timestamp, and paging by search text. It also provides ordered first, last, next and previous
 * stepping, and add, update, save and delete.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

public interface ITerminalTemplateService
{
    Task<TerminalTemplate> FindByIdAsync(Guid id, string[] includes = null);
    Task<List<TerminalTemplate>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<TerminalTemplate>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Paging takes only search text; unlike the terminal and supplier contracts, no filter object
    /// is accepted.
    /// </summary>
    Task<PaginatedResult<TerminalTemplate>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<TerminalTemplate> GetFirstAsync(List<OrderCriterion<TerminalTemplate>> orderCriteria = null, string[] includes = null);
    Task<TerminalTemplate> GetLastAsync(List<OrderCriterion<TerminalTemplate>> orderCriteria = null, string[] includes = null);
    Task<TerminalTemplate> GetNextAsync(Guid currentId, List<OrderCriterion<TerminalTemplate>> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// Next and previous are relative to currentId under the same optional orderCriteria as first
    /// and last.
    /// </summary>
    Task<TerminalTemplate> GetPreviousAsync(Guid currentId, List<OrderCriterion<TerminalTemplate>> orderCriteria = null, string[] includes = null);
    Task<Guid> AddAsync(TerminalTemplate terminalTemplate);
    Task<Guid> UpdateAsync(TerminalTemplate terminalTemplate);
    Task<Guid> SaveAsync(TerminalTemplate terminalTemplate);
    /// <summary>
    /// Delete reports a bool while the write calls return a Guid.
    /// </summary>
    Task<bool> DeleteAsync(TerminalTemplate terminalTemplate);
}
