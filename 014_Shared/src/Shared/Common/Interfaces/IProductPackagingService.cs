/*
 * Declares only reads that list ProductPackaging records, either all of them or those changed
 * since a given DateTime.
 */
using Shared.Common.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IProductPackagingService
{
    Task<List<ProductPackaging>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<ProductPackaging>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
