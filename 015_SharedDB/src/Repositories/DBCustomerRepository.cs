/*
 * Configures Customer access over AppDbContext, typed with CustomerFilter; the constructor fixes
 * which properties are searched and a default order by Name.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBCustomerRepository : DBBaseEntityRepository<Customer, CustomerFilter>, ICustomerRepository
{
    protected sealed override Expression<Func<Customer, object>>[] SearchFields { get; init; }

    public DBCustomerRepository(AppDbContext dbContext) : base(dbContext)
    {
        // The null-forgiving mark on VatNumber only silences the nullable warning; it adds no
        // runtime check.
        SearchFields =
        [
            c => c.Code,
            c => c.VatNumber!,
            c => c.Name
        ];

        DefaultOrder =
            [
                new OrderCriterion<Customer>(x => x.Name)
            ];
    }
}
