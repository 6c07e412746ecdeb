/*
 * Declares the asynchronous contract for ProductEggSizeMapping records. It covers search and
 * filtered listing, change tracking, lookup by Guid or by product Guid, and writes through Add,
 * Update and Delete.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IProductEggSizeMappingService
{
    Task<List<ProductEggSizeMapping>> GetAllAsync(string? search = null, ProductEggSizeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<ProductEggSizeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// FindByIdAsync declares a nullable result, so a lookup by id may return null; DeleteAsync
    /// reports only a bool.
    /// </summary>
    Task<ProductEggSizeMapping?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<ProductEggSizeMapping>> GetByProductIdAsync(Guid productId, string[]? includes = null);
    Task<Guid> AddAsync(ProductEggSizeMapping ProductEggSizeMapping);
    Task<Guid> UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping);
    Task<bool> DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping);
}
