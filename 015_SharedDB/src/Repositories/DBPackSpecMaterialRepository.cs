/*
 * Repository for PackSpecMaterial rows that adds nothing to the inherited base repository.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBPackSpecMaterialRepository : DBBaseEntityRepository<PackSpecMaterial>, IPackSpecMaterialRepository
{
    public DBPackSpecMaterialRepository(AppDbContext dbContext) : base(dbContext)
    {    }
}
