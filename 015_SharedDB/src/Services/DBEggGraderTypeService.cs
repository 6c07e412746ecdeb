/*
 * Exposes egg grader types through the generic DB entity service, handing the shared context,
 * grader type repository and event store straight to the base constructor.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBEggGraderTypeService : DBBaseEntityService<EggGraderType>, IEggGraderTypeService
{
    public DBEggGraderTypeService(AppDbContext dbContext, IEggGraderTypeRepository eggGraderTypeRepository, IEntityEventStore entityEventStore)
        : base(dbContext, eggGraderTypeRepository, entityEventStore)
    {
    }
}
