/*
 * Provides the shared entity operations for terminal screens by handing the context, screen
 * repository and event store to the base service, with no behaviour of its own.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBTerminalScreenService : DBBaseEntityService<TerminalScreen>, ITerminalScreenService
{
    public DBTerminalScreenService(AppDbContext dbContext, ITerminalScreenRepository terminalScreenRepository, IEntityEventStore entityEventStore) : base(dbContext, terminalScreenRepository, entityEventStore)
    {
    }
}
