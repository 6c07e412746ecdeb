/*
 * Provides data access for Address entities by reusing the generic base entity repository.
 */
using Data.Context.DbContexts;

using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Interfaces;

using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBAddressRepository : DBBaseEntityRepository<Address>, IAddressRepository
    {
        public DBAddressRepository(AppDbContext dbContext) : base(dbContext)
        {
            // Leaves Address with no fields declared for search.
            SearchFields = [];
        }
    }
}
