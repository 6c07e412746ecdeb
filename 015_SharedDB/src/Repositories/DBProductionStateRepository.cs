/*
 * Repository for ProductionState that is set up at construction to search by Name and, by default,
 * to sort ascending by Code.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

using Shared.DB.Interfaces;
using Shared.Events;
using System;
using System.ComponentModel.Design;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBProductionStateRepository : DBBaseEntityRepository<ProductionState>, IProductionStateRepository
    {


        /// <summary>
        /// As a sealed init-only override, this can be set only during construction, as the
        /// constructor does, and no subclass can override it again.
        /// </summary>
        protected sealed override Expression<Func<ProductionState, object>>[] SearchFields { get; init; }


        public DBProductionStateRepository(AppDbContext dbContext) : base(dbContext)
        {

            // Name is the only property given to the inherited search.
            SearchFields = [c => c.Name];
            DefaultOrder = [new OrderCriterion<ProductionState>(p => p.Code, SortDirection.Ascending)];

        }
    }
}
