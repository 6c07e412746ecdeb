/*
 * Exposes DocumentLine entities over AppDbContext, leaving search fields and ordering entirely to
 * the base repository.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

// Le righe del DocumentLine
public class DBDocumentLineRepository : DBBaseEntityRepository<DocumentLine>, IDocumentLineRepository
{
    public DBDocumentLineRepository(AppDbContext dbContext) : base(dbContext)
    {
    }
}
