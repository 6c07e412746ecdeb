/*
 * Repository for EggGraderEquipmentConsumable rows that sets no search fields and adds nothing to
 * the inherited base repository.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBEggGraderEquipmentConsumableRepository : DBBaseEntityRepository<EggGraderEquipmentConsumable>, IEggGraderEquipmentConsumableRepository
{
    public DBEggGraderEquipmentConsumableRepository(AppDbContext dbContext) : base(dbContext)
    {    }
}
