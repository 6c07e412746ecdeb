/*
 * Binds ProductType to DBBaseEntityService with its repository and the shared event store; the
 * empty body means IProductTypeService is served by inherited members.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBProductTypeService(
    AppDbContext dbContext,
    IProductTypeRepository productTypeRepository,
    IEntityEventStore entityEventStore) : DBBaseEntityService<ProductType>(dbContext, productTypeRepository, entityEventStore), IProductTypeService
{
}
