/*
 * Exposes DocumentLineAllocation entities through the generic base repository over AppDbContext.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

// Le righe del DocumentLineAllocation
public class DBDocumentLineAllocationRepository : DBBaseEntityRepository<DocumentLineAllocation>, IDocumentLineAllocationRepository
{
    /// <summary>
    /// Sealed, so repositories deriving from this one cannot replace the list.
    /// </summary>
    protected sealed override Expression<Func<DocumentLineAllocation, object>>[] SearchFields { get; init; }

    public DBDocumentLineAllocationRepository(AppDbContext dbContext) : base(dbContext)
    {
        // An empty array gives the base no property selectors to search on.
        SearchFields = [];
    }
}
