/*
 * Supplies ProductionRunSupplyStatus persistence through DBBaseEntityService by passing the
 * context, its repository and the event store; the class body is empty, so every
 * IProductionRunSupplyStatusService member comes from the base class.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBProductionRunSupplyStatusService(
        AppDbContext dbContext,
        IProductionRunSupplyStatusRepository productionRunSupplyStatusRepository,
        IEntityEventStore entityEventStore) : DBBaseEntityService<ProductionRunSupplyStatus>(dbContext, productionRunSupplyStatusRepository, entityEventStore), IProductionRunSupplyStatusService
    {
    }
}
