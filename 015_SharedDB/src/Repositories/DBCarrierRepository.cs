/*
 * Carrier repository whose constructor sets search expressions over code, VAT number and name,
 * plus a default order by name; queries can also be narrowed by CarrierFilter's optional active
 * flag.
 */
using System.Linq.Expressions;
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBCarrierRepository : DBBaseEntityRepository<Carrier, CarrierFilter>, ICarrierRepository
{
    public DBCarrierRepository(AppDbContext dbContext)
       : base(dbContext)
    {
        SearchFields = [
               (c) => c.Code,
               (c) => c.VatNumber,
               (c) => c.Name
           ];

        DefaultOrder = [
            new OrderCriterion<Carrier>(c => c.Name)
           ];
    }

    /// <summary>
    /// Returns the query unchanged when the filter or its IsActive is null, so carriers of either
    /// active state come back.
    /// </summary>
    protected override IQueryable<Carrier> ApplyFilters(IQueryable<Carrier> query, CarrierFilter? filter)
    {
        if (filter != null)
        {
            if (filter.IsActive != null)
            {
                query = query.Where(p => p.IsActive == filter.IsActive);
            }
        }

        return query;
    }
}
