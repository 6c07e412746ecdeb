/*
 * Serves TerminalScreen entities through the generic base repository over AppDbContext, searchable
 * by Id and Name.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBTerminalScreenRepository : DBBaseEntityRepository<TerminalScreen>, ITerminalScreenRepository
    {
        /// <summary>
        /// Sealed here, so repositories derived from this one cannot override the search fields
        /// again.
        /// </summary>
        protected sealed override Expression<Func<TerminalScreen, object>>[] SearchFields { get; init; }

        public DBTerminalScreenRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [
                c => c.Id,
                c => c.Name
            ];
        }
    }
}
