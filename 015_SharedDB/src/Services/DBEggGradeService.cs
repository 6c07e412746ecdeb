/*
 * Exposes egg grades through the generic DB entity service, handing the shared context, grade
 * repository and event store to the base constructor unchanged.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBEggGradeService : DBBaseEntityService<EggGrade>, IEggGradeService
{
    public DBEggGradeService(AppDbContext dbContext, IEggGradeRepository eggGradeRepository, IEntityEventStore entityEventStore)
        : base(dbContext, eggGradeRepository, entityEventStore)
    {
    }
}
