/*
 * Serves TerminalTemplate entities through the generic base repository over AppDbContext,
 * searching by Name and ordering by Name ascending by default.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBTerminalTemplateRepository : DBBaseEntityRepository<TerminalTemplate>, ITerminalTemplateRepository
    {
        /// <summary>
        /// A sealed override with init, so only construction can set it and no subclass can
        /// override it.
        /// </summary>
        protected sealed override Expression<Func<TerminalTemplate, object>>[] SearchFields { get; init; }

        public DBTerminalTemplateRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [
                c => c.Name
            ];
            DefaultOrder = [
                new OrderCriterion<TerminalTemplate>(c => c.Name, SortDirection.Ascending)
                ];
        }
    }
}
