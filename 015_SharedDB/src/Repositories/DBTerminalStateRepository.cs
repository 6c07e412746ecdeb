/*
 * Exposes TerminalState entities through ITerminalStateRepository using the generic base
 * repository over AppDbContext, with no search, ordering or filter setup here.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBTerminalStateRepository : DBBaseEntityRepository<TerminalState>, ITerminalStateRepository
    {
        public DBTerminalStateRepository(AppDbContext dbContext) : base(dbContext)
        {
        }
    }
}
