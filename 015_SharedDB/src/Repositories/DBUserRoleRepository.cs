/*
 * Repository for UserRole rows that adds nothing to the inherited base repository.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBUserRoleRepository : DBBaseEntityRepository<UserRole>, IUserRoleRepository
{
    public DBUserRoleRepository(AppDbContext dbContext) : base(dbContext)
    {    }
}
