/*
 * Declares the asynchronous contract for ProductHandlingUnitTypeMapping records. It covers lookup
 * by Guid, search and filtered listing, change tracking since a DateTime, paging, and writes
 * through Add, Update and Delete. No SaveAsync is declared.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IProductHandlingUnitTypeMappingService
{
	Task<ProductHandlingUnitTypeMapping?> FindByIdAsync(Guid id, string[]? includes = null);
	Task<List<ProductHandlingUnitTypeMapping>> GetAllAsync(string? search = null, ProductHandlingUnitTypeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
	Task<List<ProductHandlingUnitTypeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
	Task<PaginatedResult<ProductHandlingUnitTypeMapping>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
	/// <summary>
	/// DeleteAsync reports its outcome as a bool, while AddAsync and UpdateAsync each return a
	/// Guid.
	/// </summary>
	Task<bool> DeleteAsync(ProductHandlingUnitTypeMapping entity);
	Task<Guid> AddAsync(ProductHandlingUnitTypeMapping entity);
	Task<Guid> UpdateAsync(ProductHandlingUnitTypeMapping entity);
}
