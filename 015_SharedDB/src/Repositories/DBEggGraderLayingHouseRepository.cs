/*
 * Repository for EggGraderLayingHouse rows that sets no search fields and adds nothing to the
 * inherited base.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBEggGraderLayingHouseRepository : DBBaseEntityRepository<EggGraderLayingHouse>, IEggGraderLayingHouseRepository
{
    public DBEggGraderLayingHouseRepository(AppDbContext dbContext) : base(dbContext)
    {    }
}
