/*
 * Terminal type service with no behaviour of its own; all its operations are inherited from
 * DBBaseEntityService, created from the context, the type repository and the event store.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBTerminalTypeService : DBBaseEntityService<TerminalType>, ITerminalTypeService
{
    public DBTerminalTypeService(AppDbContext dbContext,
        ITerminalTypeRepository terminalTypeRepository,
        IEntityEventStore entityEventStore
    ) : base(
        dbContext, terminalTypeRepository, entityEventStore)
    {
    }
}
