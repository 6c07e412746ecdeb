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
