/*
 * Declares only reads that list PackSpecLevel records, either all of them or those for one
 * packSpecId.
 */
using Shared.Common.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IPackSpecLevelService
{
    Task<List<PackSpecLevel>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<PackSpecLevel>> GetByPackSpecIdAsync(Guid packSpecId, string[]? includes = null);
}
