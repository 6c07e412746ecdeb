/*
 * Provides the DocumentStatus entity service. The shared base class supplies general persistence
 * through the repository and event store, and this class adds a lookup by the status Code.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.DB.Services;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBDocumentStatusService : DBBaseEntityService<DocumentStatus>, IDocumentStatusService
    {
        private readonly IDocumentStatusRepository _documentStatusRepository;

        public DBDocumentStatusService(AppDbContext dbContext, IDocumentStatusRepository documentStatusRepository, IEntityEventStore entityEventStore) : base(dbContext, documentStatusRepository, entityEventStore)
        {
            _documentStatusRepository = documentStatusRepository;
        }

        /// <summary>
        /// Passes the Code selector and the given value to the repository's FindByAsync to return a
        /// single status; includes is forwarded unchanged.
        /// </summary>
        public async Task<DocumentStatus> FindByCodeAsync(string code, string[]? includes = null)
        {
            return await _documentStatusRepository.FindByAsync(e => e.Code, code, includes);
        }
    }
}
