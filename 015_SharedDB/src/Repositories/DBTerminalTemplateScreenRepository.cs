/*
 * Serves TerminalTemplateScreen entities through the generic base repository over AppDbContext and
 * assigns an empty search field list.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBTerminalTemplateScreenRepository : DBBaseEntityRepository<TerminalTemplateScreen>, ITerminalTemplateScreenRepository
    {
        /// <summary>
        /// Sealed, so no subclass can define its own search fields by overriding this property.
        /// </summary>
        protected sealed override Expression<Func<TerminalTemplateScreen, object>>[] SearchFields { get; init; }

        public DBTerminalTemplateScreenRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [
            ];
        }
    }
}
