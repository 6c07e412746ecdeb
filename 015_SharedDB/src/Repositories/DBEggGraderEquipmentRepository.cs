/*
 * Repository for EggGraderEquipment rows that sets no search fields and adds nothing to the
 * inherited base.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBEggGraderEquipmentRepository : DBBaseEntityRepository<EggGraderEquipment>, IEggGraderEquipmentRepository
{
    public DBEggGraderEquipmentRepository(AppDbContext dbContext) : base(dbContext)
    {    }
}
