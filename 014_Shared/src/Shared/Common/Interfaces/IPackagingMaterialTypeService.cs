/*
 * Declares only reads of PackagingMaterialType records: one by Guid, or all of them.
 */
using Shared.Common.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IPackagingMaterialTypeService
{
    Task<PackagingMaterialType> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<PackagingMaterialType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
