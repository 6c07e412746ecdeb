/*
 * Exposes UOMCategory persistence as a service by handing the category repository, database
 * context and event store to the generic base entity service, with no behaviour of its own.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBUOMCategoryService : DBBaseEntityService<UOMCategory>, IUOMCategoryService
    {
        public DBUOMCategoryService(
            AppDbContext dbContext,
            IUOMCategoryRepository uomCategoryRepository,
            IEntityEventStore entityEventStore
        ) : base(
                dbContext,
                uomCategoryRepository,
                entityEventStore
            )
        {
        }


    }
}
