/*
 * Contract for supplier records. It offers lookup by id or code, filtered and searchable full and
 * paged listings, and changes since a timestamp. It also provides ordered first, last, next and
 * previous stepping, single and batch saves, and delete.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Common.Common;

 namespace Shared.Common.Interfaces;

 public interface ISupplierService
{
    Task<Supplier> FindByIdAsync(Guid id, string[] includes = null);
    Task<Supplier> FindByCodeAsync(string code, string[] includes = null);
    /// <summary>
    /// Search text and a SupplierFilter can be combined, and both default to null when omitted.
    /// </summary>
    Task<List<Supplier>> GetAllAsync(string search = null, SupplierFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<List<Supplier>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Supplier>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, SupplierFilter filter = null, string[] includes = null);
    Task<Supplier> GetFirstAsync(List<OrderCriterion<Supplier>> orderCriteria = null, string[] includes = null);
    Task<Supplier> GetLastAsync(List<OrderCriterion<Supplier>> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// Next and previous move from currentId under the optional orderCriteria that first and last
    /// also take.
    /// </summary>
    Task<Supplier> GetNextAsync(Guid currentId, List<OrderCriterion<Supplier>> orderCriteria = null, string[] includes = null);
    Task<Supplier> GetPreviousAsync(Guid currentId, List<OrderCriterion<Supplier>> orderCriteria = null, string[] includes = null);
    Task<Guid> SaveAsync(Supplier supplier);
    /// <summary>
    /// Batch saving returns a SaveManyResult rather than one Guid per supplier.
    /// </summary>
    Task<SaveManyResult> SaveManyAsync(List<Supplier> suppliers);
    Task<bool> DeleteAsync(Supplier supplier);
 }
