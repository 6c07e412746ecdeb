/*
 * Exposes TerminalQuickLocation entities through the base repository over AppDbContext and assigns
 * an empty search field list, so no property is named for search.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBTerminalQuickLocationRepository : DBBaseEntityRepository<TerminalQuickLocation>, ITerminalQuickLocationRepository
    {
        public DBTerminalQuickLocationRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
