/*
 * Repository for PackSpecLevel rows that adds nothing to the inherited base repository.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBPackSpecLevelRepository : DBBaseEntityRepository<PackSpecLevel>, IPackSpecLevelRepository
{
    public DBPackSpecLevelRepository(AppDbContext dbContext) : base(dbContext)
    {    }
}
