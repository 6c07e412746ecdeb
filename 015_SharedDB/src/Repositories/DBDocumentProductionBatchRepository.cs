/*
 * Exposes DocumentProductionBatch entities over AppDbContext; the constructor only forwards the
 * context, adding no search or ordering setup.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBDocumentProductionBatchRepository : DBBaseEntityRepository<DocumentProductionBatch>, IDocumentProductionBatchRepository
{
    public DBDocumentProductionBatchRepository(AppDbContext dbContext) : base(dbContext)
    {
    }
}
