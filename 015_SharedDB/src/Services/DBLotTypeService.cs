/*
 * Lot type service that hands the context, the lot type repository and the event store to the
 * generic base service and adds no operations of its own. It also keeps the repository in a field.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBLotTypeService : DBBaseEntityService<LotType>, ILotTypeService
    {
        private readonly ILotTypeRepository _lotTypeRepository;

        public DBLotTypeService(
            AppDbContext dbContext,
            ILotTypeRepository lotTypeRepository,
            IEntityEventStore entityEventStore
        ) : base(dbContext, lotTypeRepository, entityEventStore)
        {
            _lotTypeRepository = lotTypeRepository;
        }

    }
}
