/*
 * Serves handling units through the filtered generic entity service, with a lookup by printed
 * label code and a query for each unit's origin document. The origin query reads allocations
 * straight from the shared context without tracking and then picks the earliest document for each
 * unit in memory.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBHandlingUnitService : DBBaseEntityService<HandlingUnit, HandlingUnitFilter>, IHandlingUnitService
{
    private readonly IHandlingUnitRepository _handlingUnitRepository;

    public DBHandlingUnitService(AppDbContext dbContext, IHandlingUnitRepository handlingUnitRepository, IEntityEventStore entityEventStore)
        : base(dbContext, handlingUnitRepository, entityEventStore)
    {
        _handlingUnitRepository = handlingUnitRepository;
    }

    /// <summary>
    /// The label code printed on a handling unit is its identifier.
    /// </summary>
    public async Task<HandlingUnit?> FindByLabelCodeAsync(string labelCode, string[]? includes = null)
    {
        return await _handlingUnitRepository.FindByAsync(h => h.HandlingUnitIdentifier, labelCode, includes);
    }

    /// <summary>
    /// For each handling unit, the document that first put it into stock (the oldest live
    /// document with an allocation into that unit).
    /// </summary>
    public async Task<Dictionary<Guid, Guid>> GetOriginDocumentMapAsync(List<Guid> handlingUnitIds)
    {
        // Duplicates are dropped and ids widened to Guid? so Contains can compare them with the
        // nullable destination column; an empty list returns an empty map without querying.
        var ids = handlingUnitIds.Select(id => (Guid?)id).Distinct().ToList();
        if (ids.Count == 0) return [];

        // Both the allocation and its document must be undeleted for a row to count.
        var rows = await _dbContext.DocumentLineAllocations
            .AsNoTracking()
            .Where(a => !a.IsDeleted
                && a.DestinationHandlingUnitId != null
                && ids.Contains(a.DestinationHandlingUnitId)
                && a.Document != null
                && !a.Document.IsDeleted)
            .Select(a => new { HandlingUnitId = a.DestinationHandlingUnitId!.Value, DocumentId = a.DocumentId!.Value, a.Document!.Date, a.Document.CreatedAt })
            .ToListAsync();

        // Units with no live allocation get no key. Ties on Date break on CreatedAt, so between
        // two documents with the same Date the one created first wins.
        return rows
            .GroupBy(r => r.HandlingUnitId)
            .ToDictionary(g => g.Key, g => g.OrderBy(r => r.Date).ThenBy(r => r.CreatedAt).First().DocumentId);
    }
}
