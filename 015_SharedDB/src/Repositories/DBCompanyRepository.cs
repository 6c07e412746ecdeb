/*
 * Exposes Company entities through the generic base repository over AppDbContext, with its search
 * field list set empty so it offers no searchable properties.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBCompanyRepository : DBBaseEntityRepository<Company>, ICompanyRepository
{
    protected sealed override Expression<Func<Company, object>>[] SearchFields { get; init; }

    public DBCompanyRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
