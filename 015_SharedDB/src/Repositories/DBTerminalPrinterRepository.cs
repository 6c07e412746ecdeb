/*
 * Serves TerminalPrinter entities through the generic base repository over AppDbContext, with Name
 * as the single search field and no default order set here.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBTerminalPrinterRepository : DBBaseEntityRepository<TerminalPrinter>, ITerminalPrinterRepository
    {
        public DBTerminalPrinterRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [
                            c => c.Name
                            ];
        }
    }
}
