/*
 * Repository for PackagingMaterialAllocation rows that sets no search fields and adds nothing to
 * the inherited base.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBPackagingMaterialAllocationRepository : DBBaseEntityRepository<PackagingMaterialAllocation>, IPackagingMaterialAllocationRepository
{
    public DBPackagingMaterialAllocationRepository(AppDbContext dbContext) : base(dbContext)
    {    }
}
