/*
 * Contract for customers, shaped like the carrier one. There are lookups by id, code or VAT
 * number, filtered and searched lists and pages, and ordered first, last, next and previous
 * navigation from a current id. Single-row writes return a Guid and delete returns a bool. One
 * extra call saves a whole list at once.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Customers: lookups, lists, paging, navigation and persistence.
/// </summary>
public interface ICustomerService
{
    Task<Customer?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<Customer?> FindByCodeAsync(string code, string[]? includes = null);
    Task<Customer?> FindByVatNumberAsync(string vatNumber, string[]? includes = null);
    /// <summary>
    /// Passing includeDeleted returns deleted customers too, so a deleted customer still exists as
    /// a row.
    /// </summary>
    Task<List<Customer>> GetAllAsync(string? search = null, CustomerFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Customer>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CustomerFilter? filter = null, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
    Task<Customer?> GetFirstAsync(List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
    Task<Customer?> GetLastAsync(List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Next and previous both need the id of the customer shown now and the same order criteria
    /// that were used to reach it.
    /// </summary>
    Task<Customer?> GetNextAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
    Task<Customer?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(Customer customer);
    Task<Guid> UpdateAsync(Customer customer);
    Task<Guid> SaveAsync(Customer customer);
    Task<bool> DeleteAsync(Customer customer);
    /// <summary>
    /// Saves many customers in one call and reports the outcome as one SaveManyResult, not as a
    /// Guid per customer.
    /// </summary>
    Task<SaveManyResult> SaveManyAsync(List<Customer> customers);
}
