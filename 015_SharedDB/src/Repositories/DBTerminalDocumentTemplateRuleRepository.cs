/*
 * Exposes TerminalDocumentTemplateRule entities through the generic base repository over
 * AppDbContext, with no search, ordering or filter setup of its own.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBTerminalDocumentTemplateRuleRepository : DBBaseEntityRepository<TerminalDocumentTemplateRule>, ITerminalDocumentTemplateRuleRepository
    {
        public DBTerminalDocumentTemplateRuleRepository(AppDbContext dbContext) : base(dbContext)
        {
        }
    }
}
