/*
 * Serves mappings between document types and document statuses. Create, update and query behaviour
 * comes from the base entity service, and this class adds a query that lists every mapping
 * belonging to one document type.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.DB.Services;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBDocumentTypeDocumentStatusMappingService : DBBaseEntityService<DocumentTypeDocumentStatusMapping>, IDocumentTypeDocumentStatusMappingService
    {
        private readonly IDocumentTypeDocumentStatusMappingRepository _documentTypeDocumentStatusMappingRepository;

        public DBDocumentTypeDocumentStatusMappingService(AppDbContext dbContext, IDocumentTypeDocumentStatusMappingRepository documentTypeDocumentStatusMappingRepository, IEntityEventStore entityEventStore) : base(dbContext, documentTypeDocumentStatusMappingRepository, entityEventStore)
        {
            _documentTypeDocumentStatusMappingRepository = documentTypeDocumentStatusMappingRepository;
        }

        /// <summary>
        /// Returns a list because one document type can have several mappings. The DocumentTypeId
        /// selector and value go to the repository's GetByAsync, with includes forwarded unchanged.
        /// </summary>
        public async Task<List<DocumentTypeDocumentStatusMapping>> GetByDocumentTypeIdAsync(Guid documentTypeId, string[]? includes = null)
        {
            return await _documentTypeDocumentStatusMappingRepository.GetByAsync(e => e.DocumentTypeId, documentTypeId, includes);
        }
    }
}
