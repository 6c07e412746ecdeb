/*
 * Exposes egg sizes through the generic DB entity service, handing the shared context, size
 * repository and event store straight to the base constructor.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBEggSizeService : DBBaseEntityService<EggSize>, IEggSizeService
{
    public DBEggSizeService(AppDbContext dbContext, IEggSizeRepository eggSizeRepository, IEntityEventStore entityEventStore)
        : base(dbContext, eggSizeRepository, entityEventStore)
    {
    }
}
