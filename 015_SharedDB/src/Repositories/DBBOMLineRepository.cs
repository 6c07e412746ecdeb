/*
 * Repository for BOMLine entities over AppDbContext that adds only a search-field list to the
 * inherited generic repository.
 */
using System.Linq.Expressions;
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBBOMLineRepository(AppDbContext dbContext) : DBBaseEntityRepository<BOMLine>(dbContext), IBOMLineRepository
{
    /// <summary>
    /// Sealed, so subclasses cannot replace this Id-only list.
    /// </summary>
    protected sealed override Expression<Func<BOMLine, object?>>[] SearchFields { get; init; } =
    [
        (c) => c.Id
    ];
}
