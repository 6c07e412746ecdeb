/*
 * Binds ProductPackaging to the inherited repository operations and adds no queries of its own.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBProductPackagingRepository : DBBaseEntityRepository<ProductPackaging>, IProductPackagingRepository
    {
        public DBProductPackagingRepository(AppDbContext dbContext) : base(dbContext)
        {
            // An empty list names no property for the inherited search to use.
            SearchFields = [];
        }

    }
}
