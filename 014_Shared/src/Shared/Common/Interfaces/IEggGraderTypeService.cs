/*
 * Declares only reads of EggGraderType records: one by Guid, all of them, or those changed since a
 * given DateTime, with includeDeleted off by default.
 */
using Shared.Common.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IEggGraderTypeService
{
    Task<EggGraderType> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<EggGraderType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggGraderType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
