/*
 * Repository for PackagingMaterialType entities on AppDbContext that adds only its free-text
 * search fields to the inherited DBBaseEntityRepository behaviour.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBPackagingMaterialTypeRepository : DBBaseEntityRepository<PackagingMaterialType>, IPackagingMaterialTypeRepository
{
    public DBPackagingMaterialTypeRepository(AppDbContext dbContext) : base(dbContext)
    {
        // Free-text search on Code / Name.
        SearchFields =
        [
            c => c.Code,
            c => c.Name
        ];
    }
}
