/*
 * Repository for PackSpecOperationType rows that adds nothing to the inherited base repository.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBPackSpecOperationTypeRepository : DBBaseEntityRepository<PackSpecOperationType>, IPackSpecOperationTypeRepository
{
    public DBPackSpecOperationTypeRepository(AppDbContext dbContext) : base(dbContext)
    {    }
}
