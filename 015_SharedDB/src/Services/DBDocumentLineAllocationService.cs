/*
 * Provides data access for document line allocations on top of the shared entity service, adding a
 * lookup that returns all allocations for one document line.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBDocumentLineAllocationService : DBBaseEntityService<DocumentLineAllocation>, IDocumentLineAllocationService
{
    private readonly IDocumentLineAllocationRepository _documentLineAllocationRepository;

    public DBDocumentLineAllocationService(
        AppDbContext dbContext,
        IDocumentLineAllocationRepository documentLineAllocationRepository,
        IEntityEventStore entityEventStore) : base(dbContext, documentLineAllocationRepository, entityEventStore)
    {
        _documentLineAllocationRepository = documentLineAllocationRepository;
    }

    /// <summary>
    /// Returns every allocation whose DocumentLineId matches, passing the include list through to
    /// the repository.
    /// </summary>
    public async Task<List<DocumentLineAllocation>> GetByDocumentLineIdAsync(Guid documentLineId, string[]? includes = null)
    {
        return await _documentLineAllocationRepository.GetByAsync(dla => dla.DocumentLineId, documentLineId, includes);
    }
}
