/*
 * Location type service that adds nothing of its own. It hands the context, the location type
 * repository and the event store to the generic base service, which supplies all behaviour.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBLocationTypeService : DBBaseEntityService<LocationType>, ILocationTypeService
    {
        public DBLocationTypeService(
            AppDbContext dbContext,
            ILocationTypeRepository locationTypeRepository,
            IEntityEventStore entityEventStore
        ) : base(dbContext, locationTypeRepository, entityEventStore)
        {}
    }
}
