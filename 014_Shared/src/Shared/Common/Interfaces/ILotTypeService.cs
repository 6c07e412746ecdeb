/*
 * Declares only reads of LotType records: one by Guid, all of them, or those changed since a given
 * DateTime.
 */
using Shared.Common.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface ILotTypeService
{
	Task<LotType> FindByIdAsync(Guid id, string[]? includes = null);
	Task<List<LotType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
	Task<List<LotType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
