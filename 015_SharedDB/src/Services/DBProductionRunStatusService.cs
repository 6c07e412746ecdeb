/*
 * Wires ProductionRunStatus into DBBaseEntityService using the context, status repository and
 * event store; no logic is added, so IProductionRunStatusService relies on inherited members.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBProductionRunStatusService(
    AppDbContext dbContext,
    IProductionRunStatusRepository productionRunStatusRepository,
    IEntityEventStore entityEventStore) : DBBaseEntityService<ProductionRunStatus>(dbContext, productionRunStatusRepository, entityEventStore), IProductionRunStatusService;
