/*
 * Exposes EggDefect through the base entity service with no additions. The constructor only
 * forwards the context, repository and event store, so all behaviour comes from the base class.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.DB.Services;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBEggDefectService : DBBaseEntityService<EggDefect>, IEggDefectService
    {
        public DBEggDefectService(AppDbContext dbContext, IEggDefectRepository eggDefectRepository, IEntityEventStore entityEventStore) : base(dbContext, eggDefectRepository, entityEventStore)
        {
        }
    }
}
