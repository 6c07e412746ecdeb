/*
 * Declares only reads of PackSpecProduct records: all of them, those for one product Guid, or
 * those changed since a given DateTime.
 */
using Shared.Common.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IPackSpecProductService
{
    Task<List<PackSpecProduct>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<PackSpecProduct>> GetByProductIdAsync(Guid productId, string[]? includes = null);
    Task<List<PackSpecProduct>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
