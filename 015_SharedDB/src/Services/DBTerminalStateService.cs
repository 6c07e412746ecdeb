/*
 * Terminal state service with no behaviour of its own; every operation is inherited from
 * DBBaseEntityService, built from the given context, repository and event store.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBTerminalStateService : DBBaseEntityService<TerminalState>, ITerminalStateService
{
    public DBTerminalStateService(AppDbContext dbContext,
        ITerminalStateRepository terminalRepository,
        IEntityEventStore entityEventStore
    ) : base(dbContext, terminalRepository, entityEventStore)
    {
    }
}
