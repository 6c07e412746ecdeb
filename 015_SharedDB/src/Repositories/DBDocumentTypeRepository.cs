/*
 * Repository for DocumentType entities. It searches Code and Name and lists by Code ascending when
 * no other order is asked for. Results can be narrowed by the active flag in DocumentTypeFilter.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBDocumentTypeRepository : DBBaseEntityRepository<DocumentType, DocumentTypeFilter>, IDocumentTypeRepository
{
    public DBDocumentTypeRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Code,
            c => c.Name
        ];

        DefaultOrder =
        [
            new OrderCriterion<DocumentType>(c => c.Code, SortDirection.Ascending)
        ];
    }

    /// <summary>
    /// The null-conditional test covers both a null filter and a null IsActive, and either leaves
    /// the query unchanged; true or false keeps only rows with that exact flag.
    /// </summary>
    protected override IQueryable<DocumentType> ApplyFilters(IQueryable<DocumentType> query, DocumentTypeFilter? filter)
    {
        if (filter?.IsActive != null)
            query = query.Where(d => d.IsActive == filter.IsActive);

        return query;
    }
}
