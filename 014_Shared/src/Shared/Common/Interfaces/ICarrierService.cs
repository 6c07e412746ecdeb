/*
 * Contract for carriers. Reads take an optional includes array naming the navigations to load.
 * Lists and pages accept free-text search and a CarrierFilter. First, last, next and previous move
 * through carriers in the order that the OrderCriterion list gives, with next and previous
 * starting from currentId. Writes return the carrier's Guid, and delete returns a bool.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Carriers: lookups, lists, paging, navigation and persistence.
/// </summary>
public interface ICarrierService
{
    Task<Carrier?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<Carrier?> FindByCodeAsync(string code, string[]? includes = null);
    Task<Carrier?> FindByVatNumberAsync(string vatNumber, string[]? includes = null);
    /// <summary>
    /// Because includeDeleted can bring deleted carriers back into the list, a deleted carrier
    /// still exists as a row.
    /// </summary>
    Task<List<Carrier>> GetAllAsync(string? search = null, CarrierFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Paged form of GetAllAsync: it adds ordering and drops the includeDeleted option.
    /// </summary>
    Task<PaginatedResult<Carrier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CarrierFilter? filter = null, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null);
    Task<Carrier?> GetFirstAsync(List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null);
    Task<Carrier?> GetLastAsync(List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null);
    Task<Carrier?> GetNextAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null);
    Task<Carrier?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(Carrier carrier);
    Task<Guid> UpdateAsync(Carrier carrier);
    /// <summary>
    /// SaveAsync sits beside AddAsync and UpdateAsync and, like them, returns the carrier's Guid.
    /// </summary>
    Task<Guid> SaveAsync(Carrier carrier);
    Task<bool> DeleteAsync(Carrier carrier);
}
