/*
 * Declares only reads of LocationType records: one by Guid, all of them, or those changed since a
 * DateTime, with includeDeleted off by default.
 */
using Shared.Common.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface ILocationTypeService
{
    Task<LocationType> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<LocationType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<LocationType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
