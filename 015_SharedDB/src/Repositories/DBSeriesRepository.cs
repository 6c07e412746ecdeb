/*
 * Serves Series entities through the generic base repository over AppDbContext, searchable by Code
 * and Name and ordered by Code ascending by default.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBSeriesRepository : DBBaseEntityRepository<Series>, ISeriesRepository
    {
        public DBSeriesRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [
                            c => c.Code,
                            c => c.Name
                            ];

            // The default order uses Code rather than Name, so series are listed in code order
            // unless another order is given.
            DefaultOrder = [
                new OrderCriterion<Series>(c => c.Code, SortDirection.Ascending)
                ];
        }
    }
}
