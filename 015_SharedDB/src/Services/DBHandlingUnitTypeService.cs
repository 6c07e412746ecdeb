/*
 * Exposes handling unit types through the generic DB entity service, handing the shared context,
 * the type repository and the event store to the base constructor unchanged.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBHandlingUnitTypeService : DBBaseEntityService<HandlingUnitType>, IHandlingUnitTypeService
{
    public DBHandlingUnitTypeService(AppDbContext dbContext, IHandlingUnitTypeRepository handlingUnitTypeRepository, IEntityEventStore entityEventStore)
        : base(dbContext, handlingUnitTypeRepository, entityEventStore)
    {
    }
}
