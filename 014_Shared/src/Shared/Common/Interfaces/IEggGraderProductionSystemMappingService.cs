/*
 * Declares the asynchronous contract for reading and changing EggGraderProductionSystemMapping
 * records keyed by Guid. Records can be looked up by id, by egg grader id, or by change time, and
 * changed through add, update and delete.
 */
using Shared.Common.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IEggGraderProductionSystemMappingService
{
    Task<EggGraderProductionSystemMapping> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<EggGraderProductionSystemMapping>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggGraderProductionSystemMapping>> GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null);
    Task<List<EggGraderProductionSystemMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// AddAsync and UpdateAsync both return a Guid, while DeleteAsync reports its outcome only as a
    /// bool.
    /// </summary>
    Task<Guid> AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
    Task<Guid> UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
    Task<bool> DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
}
