/*
 * Binds ProductPackagingLine to the inherited repository operations and adds no queries of its
 * own.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductPackagingLineRepository : DBBaseEntityRepository<ProductPackagingLine>, IProductPackagingLineRepository
    {
        public DBProductPackagingLineRepository(AppDbContext dbContext) : base(dbContext)
        {
            // An empty list names no property for the inherited search to use.
            SearchFields = [];
        }

    }
}
