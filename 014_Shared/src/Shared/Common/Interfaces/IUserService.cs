/*
 * Contract for user accounts. It offers lookup by id, username or PIN code, a PIN uniqueness
 * check, changes since a timestamp, and full and paged listings. It also provides ordered first,
 * last, next and previous stepping, and add, update, save and delete.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

public interface IUserService
{
    Task<User> FindByIdAsync(Guid userId, string[] includes = null);
    Task<User> FindByUsernameAsync(string username, string[] includes = null);
    /// <summary>
    /// The PIN code is a lookup key in its own right, passed as a string.
    /// </summary>
    Task<User> FindByPinCodeAsync(string pinCode, string[] includes = null);
    /// <summary>
    /// The nullable userId lets the check run both for a new user, with null, and for an existing
    /// one, with its id.
    /// </summary>
    Task<bool> PinCodeExistsAsync(string pinCode, Guid? userId);
    Task<List<User>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<List<User>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<User>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<User> GetFirstAsync(List<OrderCriterion<User>> orderCriteria = null, string[] includes = null);
    Task<User> GetLastAsync(List<OrderCriterion<User>> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// Stepping is relative to currentId under the optional orderCriteria shared with first and
    /// last.
    /// </summary>
    Task<User> GetNextAsync(Guid currentId, List<OrderCriterion<User>> orderCriteria = null, string[] includes = null);
    Task<User> GetPreviousAsync(Guid currentId, List<OrderCriterion<User>> orderCriteria = null, string[] includes = null);
    Task<Guid> AddAsync(User user);
    Task<Guid> UpdateAsync(User user);
    Task<Guid> SaveAsync(User user);
    Task<bool> DeleteAsync(User user);
}
