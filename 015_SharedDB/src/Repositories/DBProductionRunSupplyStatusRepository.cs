/*
 * Repository for ProductionRunSupplyStatus that is set up at construction to search by Name and,
 * by default, to sort ascending by Code.
 */
using Data.Context.DbContexts;
using Shared.DB.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Common.Entities;
using System.ComponentModel.Design;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBProductionRunSupplyStatusRepository : DBBaseEntityRepository<ProductionRunSupplyStatus>, IProductionRunSupplyStatusRepository
    {

        public DBProductionRunSupplyStatusRepository(AppDbContext dbContext) : base(dbContext) {

            // Name is the only property given to the inherited search.
            SearchFields = [c => c.Name];
            DefaultOrder = [new OrderCriterion<ProductionRunSupplyStatus>(p => p.Code, SortDirection.Ascending)];

        }

    }
}
