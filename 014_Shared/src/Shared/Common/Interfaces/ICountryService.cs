/*
 * Read-only contract for countries: the full list, which may come back null, or one country by its
 * two-letter ISO code.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Countries.
/// </summary>
public interface ICountryService
{
    Task<List<Country>?> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<Country?> FindByIso2Async(string iso2, string[]? includes = null);
}
