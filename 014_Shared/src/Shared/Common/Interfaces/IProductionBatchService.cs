/*
 * Declares the asynchronous contract for ProductionBatch records: a nullable lookup by Guid,
 * filtered listing with search text, and a SaveAsync write that returns a Guid.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IProductionBatchService
{
    Task<ProductionBatch?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<ProductionBatch>> GetAllAsync(string? search = null, ProductionBatchFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<Guid> SaveAsync(ProductionBatch productionBatch);
}
