/*
 * Exposes DocumentType through the base entity service, passing DocumentTypeFilter as the base's
 * second type argument. The class declares no operations of its own beyond keeping a typed
 * repository reference.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.DB.Services;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBDocumentTypeService : DBBaseEntityService<DocumentType, DocumentTypeFilter>, IDocumentTypeService
    {
        /// <summary>
        /// Typed reference to the same repository instance that the constructor also hands to the
        /// base class.
        /// </summary>
        private readonly IDocumentTypeRepository _documentTypeRepository;

        public DBDocumentTypeService(AppDbContext dbContext, IDocumentTypeRepository documentTypeRepository, IEntityEventStore entityEventStore) : base(dbContext, documentTypeRepository, entityEventStore)
        {
            _documentTypeRepository = documentTypeRepository;
        }
    }
}
