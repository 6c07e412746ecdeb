/*
 * Repository for BOM entities over AppDbContext that adds only a search-field list to the
 * inherited generic repository.
 */
using System.Linq.Expressions;
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBBOMRepository(AppDbContext dbContext) : DBBaseEntityRepository<BOM>(dbContext), IBOMRepository
{
    /// <summary>
    /// Sealed, so subclasses cannot replace this Id-and-Name list.
    /// </summary>
    protected sealed override Expression<Func<BOM, object?>>[] SearchFields { get; init; } =
    [
        (c) => c.Id,
        (c) => c.Name
    ];
}
