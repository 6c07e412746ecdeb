/*
 * Serves ProductType entities through the generic base repository over AppDbContext and limits the
 * search fields to Name.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBProductTypeRepository : DBBaseEntityRepository<ProductType>, IProductTypeRepository
    {
        /// <summary>
        /// A sealed override, so repositories derived from this one cannot replace the search field
        /// list, and init allows it to be set only during construction.
        /// </summary>
        protected sealed override Expression<Func<ProductType, object>>[] SearchFields { get; init; }

        public DBProductTypeRepository(AppDbContext dbContext) : base(dbContext)
        {
            // Name is the only search field.
            SearchFields = [
                            c => c.Name!
                ];
        }

             
    }
}
