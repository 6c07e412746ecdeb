/*
 * Repository for PackSpecProduct rows that adds nothing to the inherited base repository.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBPackSpecProductRepository : DBBaseEntityRepository<PackSpecProduct>, IPackSpecProductRepository
{
    public DBPackSpecProductRepository(AppDbContext dbContext) : base(dbContext)
    {    }
}
