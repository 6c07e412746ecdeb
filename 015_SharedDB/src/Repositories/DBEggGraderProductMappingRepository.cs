/*
 * Repository for EggGraderProductMapping rows that sets no search fields and adds nothing to the
 * inherited base.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBEggGraderProductMappingRepository : DBBaseEntityRepository<EggGraderProductMapping>, IEggGraderProductMappingRepository
{
    public DBEggGraderProductMappingRepository(AppDbContext dbContext) : base(dbContext)
    {    }
}
