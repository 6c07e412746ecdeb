/*
 * Exposes egg production systems through the generic DB entity service, passing the shared
 * context, the production system repository and the event store to the base constructor unchanged.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBEggProductionSystemService : DBBaseEntityService<EggProductionSystem>, IEggProductionSystemService
{
    public DBEggProductionSystemService(AppDbContext dbContext, IEggProductionSystemRepository eggProductionSystemRepository, IEntityEventStore entityEventStore)
        : base(dbContext, eggProductionSystemRepository, entityEventStore)
    {
    }
}
