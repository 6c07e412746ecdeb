/*
 * Read-only contract listing UOM categories, either all of them or those updated since a
 * timestamp.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

public interface IUOMCategoryService
{
    Task<List<UOMCategory>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<UOMCategory>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
}
