/*
 * Declares only reads that list EggProductionSystem records, either all of them or those changed
 * since a given DateTime, each with includeDeleted off by default.
 */
using Shared.Common.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IEggProductionSystemService
{
    Task<List<EggProductionSystem>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggProductionSystem>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
