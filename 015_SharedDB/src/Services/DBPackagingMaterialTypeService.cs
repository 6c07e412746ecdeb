/*
 * Serves PackagingMaterialType entities by passing the context, repository and event store to the
 * shared base entity service, with no members of its own.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBPackagingMaterialTypeService : DBBaseEntityService<PackagingMaterialType>, IPackagingMaterialTypeService
{
    public DBPackagingMaterialTypeService(AppDbContext dbContext, IPackagingMaterialTypeRepository packagingMaterialTypeRepository, IEntityEventStore entityEventStore)
        : base(dbContext, packagingMaterialTypeRepository, entityEventStore)
    {
    }
}
