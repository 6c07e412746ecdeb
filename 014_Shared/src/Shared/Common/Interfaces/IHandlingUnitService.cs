/*
 * Declares the asynchronous contract for HandlingUnit records: lookup by Guid, by label code or by
 * several ids, filtered listing, change tracking, saving a single unit and syncing many.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace Shared.Common.Interfaces;

public interface IHandlingUnitService
{
    /// <summary>
    /// Takes a list of handling-unit Guids and returns a dictionary from Guid to Guid.
    /// </summary>
    Task<Dictionary<Guid, Guid>> GetOriginDocumentMapAsync(List<Guid> handlingUnitIds);
    Task<HandlingUnit?> FindByIdAsync(Guid handlingUnitId, string[]? includes = null);
    Task<HandlingUnit?> FindByLabelCodeAsync(string labelCode, string[]? includes = null);
    Task<List<HandlingUnit>> GetAllAsync(string? search = null, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Returns a nullable DateTime, so a caller must handle null before passing the value to
    /// GetUpdatedSinceAsync, which takes a non-nullable DateTime under the same filter and
    /// includeDeleted options.
    /// </summary>
    Task<DateTime?> GetLastUpdatedAtAsync(HandlingUnitFilter? filter = null, bool includeDeleted = false);
    Task<List<HandlingUnit>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null);
    Task<List<HandlingUnit>> GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<Guid> SaveAsync(HandlingUnit handlingUnit);
    /// <summary>
    /// SyncManyAsync returns a plain Task, so it gives back no ids or per-unit result.
    /// </summary>
    Task SyncManyAsync(List<HandlingUnit> handlingUnits);
}
