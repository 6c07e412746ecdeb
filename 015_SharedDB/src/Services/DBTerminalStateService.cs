using Data.Context.DbContexts;
using Shared.Commands.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.DTOs;
using Shared.DTOs.Grids;
using Shared.DTOs.Statistics;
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
