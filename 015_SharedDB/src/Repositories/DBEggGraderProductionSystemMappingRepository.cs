/*
 * Repository for EggGraderProductionSystemMapping rows that sets no search fields and adds nothing
 * to the inherited base repository.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBEggGraderProductionSystemMappingRepository : DBBaseEntityRepository<EggGraderProductionSystemMapping>, IEggGraderProductionSystemMappingRepository
{
    public DBEggGraderProductionSystemMappingRepository(AppDbContext dbContext) : base(dbContext)
    {    }
}
