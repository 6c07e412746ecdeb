/*
 * Serves TerminalType entities through the generic base repository over AppDbContext, with no
 * default order set here.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBTerminalTypeRepository : DBBaseEntityRepository<TerminalType>, ITerminalTypeRepository
    {
        /// <summary>
        /// A sealed override with init, so the list is fixed at construction and subclasses cannot
        /// override it.
        /// </summary>
        protected sealed override Expression<Func<TerminalType, object>>[] SearchFields { get; init; }

        public DBTerminalTypeRepository(AppDbContext dbContext) : base(dbContext)
        {
            // Name is the only search field.
            SearchFields = new Expression<Func<TerminalType, object>>[] {
                            c => c.Name!
                };
        }

             
    }
}
