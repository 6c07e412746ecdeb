/*
 * Declares an asynchronous query that takes a PackSpecProduct, a decimal quantity and a location
 * Guid, and returns a list of PackagingMaterialStockModel.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IPackagingMaterialService
{
    Task<List<PackagingMaterialStockModel>> GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId);
}
