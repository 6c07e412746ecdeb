/*
 * Declares a single read that lists all PackSpecMaterial records, with includeDeleted off by
 * default.
 */
using Shared.Common.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IPackSpecMaterialService
{
    Task<List<PackSpecMaterial>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
