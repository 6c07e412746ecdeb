/*
 * Contract for role persistence and browsing. It offers lookup by id, changes since a timestamp,
 * filtered full and paged listings, ordered stepping through first, last, next and previous, and
 * add, update, save and delete.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

public interface IRoleService
{
    Task<Role> FindByIdAsync(Guid roleId, string[] includes = null);
    Task<List<Role>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<List<Role>> GetAllAsync(string search = null, RoleFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Role>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, RoleFilter filter = null, string[] includes = null);
    Task<Role> GetFirstAsync(List<OrderCriterion<Role>> orderCriteria = null, string[] includes = null);
    Task<Role> GetLastAsync(List<OrderCriterion<Role>> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// Next and previous are relative to currentId and take the same optional orderCriteria list as
    /// first and last. A caller stepping through records passes matching criteria to stay in one
    /// order.
    /// </summary>
    Task<Role> GetNextAsync(Guid currentId, List<OrderCriterion<Role>> orderCriteria = null, string[] includes = null);
    Task<Role> GetPreviousAsync(Guid currentId, List<OrderCriterion<Role>> orderCriteria = null, string[] includes = null);
    Task<Guid> AddAsync(Role role);
    Task<Guid> UpdateAsync(Role role);
    Task<Guid> SaveAsync(Role role);
    /// <summary>
    /// Delete reports a bool, where add, update and save each return a Guid.
    /// </summary>
    Task<bool> DeleteAsync(Role role);
}
