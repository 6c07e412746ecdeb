/*
 * Country repository without extra filtering; its constructor sets search expressions over Iso2
 * and Name and makes Name the default ordering for results.
 */
using System.Linq.Expressions;
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBCountryRepository : DBBaseEntityRepository<Country>, ICountryRepository
{
    public DBCountryRepository(AppDbContext dbContext)
       : base(dbContext)
    {
        SearchFields = [
               (c) => c.Iso2,
               (c) => c.Name
           ];

        DefaultOrder = [
            new OrderCriterion<Country>(c => c.Name)
           ];
    }

}
