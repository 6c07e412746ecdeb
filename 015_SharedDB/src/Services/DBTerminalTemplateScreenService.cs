/*
 * Terminal template screen service with no members of its own; every operation comes from
 * DBBaseEntityService, built from the context, the screen repository and the event store.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBTerminalTemplateScreenService : DBBaseEntityService<TerminalTemplateScreen>,
    ITerminalTemplateScreenService
{
    public DBTerminalTemplateScreenService(AppDbContext dbContext,
        ITerminalTemplateScreenRepository terminalTemplateScreenRepository,
        IEntityEventStore entityEventStore
    ) : base(dbContext, terminalTemplateScreenRepository, entityEventStore)
    {
    }
}
