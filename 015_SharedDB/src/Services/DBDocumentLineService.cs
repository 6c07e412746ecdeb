/*
 * Provides data access for document lines on top of the shared entity service, adding a lookup
 * that returns all lines for one document.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBDocumentLineService : DBBaseEntityService<DocumentLine>, IDocumentLineService
{
    private readonly IDocumentLineRepository _documentLineRepository;

    public DBDocumentLineService(
        AppDbContext dbContext,
        IDocumentLineRepository documentLineRepository,
        IEntityEventStore entityEventStore) : base(dbContext, documentLineRepository, entityEventStore)
    {
        _documentLineRepository = documentLineRepository;
    }

    /// <summary>
    /// Returns every line whose DocumentId matches, passing the include list through to the
    /// repository.
    /// </summary>
    public async Task<List<DocumentLine>> GetByDocumentIdAsync(Guid documentId, string[]? includes = null)
    {
        return await _documentLineRepository.GetByAsync(dl => dl.DocumentId, documentId, includes);
    }
}
