/*
 * Serves PackSpecMaterial entities through the shared base entity service, handing the context,
 * repository and event store to the base class and adding nothing else.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBPackSpecMaterialService : DBBaseEntityService<PackSpecMaterial>, IPackSpecMaterialService
{
    public DBPackSpecMaterialService(AppDbContext dbContext, IPackSpecMaterialRepository packSpecMaterialRepository, IEntityEventStore entityEventStore)
        : base(dbContext, packSpecMaterialRepository, entityEventStore)
    {
    }
}
