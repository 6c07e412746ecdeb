/*
 * Connects ProductionState to DBBaseEntityService with the context, state repository and event
 * store, adding nothing, so IProductionStateService is satisfied by inherited members.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBProductionStateService(
    AppDbContext dbContext,
    IProductionStateRepository productionStateRepository,
    IEntityEventStore entityEventStore) : DBBaseEntityService<ProductionState>(dbContext, productionStateRepository, entityEventStore), IProductionStateService;
