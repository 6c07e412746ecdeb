/*
 * Contract for bills of materials. Reads look one up by id, list all of them, or list those of one
 * product, each with an optional includes array. Add and update return the row's Guid, and delete
 * answers with a bool.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Bills of materials of the products.
/// </summary>
public interface IBOMService
{
    Task<BOM?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<BOM>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<BOM>> GetByProductIdAsync(Guid productId, string[]? includes = null);
    Task<Guid> AddAsync(BOM bom);
    Task<Guid> UpdateAsync(BOM bom);
    Task<bool> DeleteAsync(BOM bom);
}
