/*
 * Role repository over AppDbContext that searches roles by Name, sets Name ascending as the
 * default order, and narrows queries with a RoleFilter whose only criterion is IsActive.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBRoleRepository : DBBaseEntityRepository<Role, RoleFilter>, IRoleRepository
    {
        public DBRoleRepository(AppDbContext appDbContext) : base(appDbContext)
        {
            SearchFields = [
                            c => c.Name
                            ];
            DefaultOrder = [
                new OrderCriterion<Role>(c => c.Name, SortDirection.Ascending)
                ];
        }
        /// <summary>
        /// Returns the query unchanged when the filter is null or IsActive is unset. With IsActive
        /// true, only active roles remain; with false, only inactive ones remain.
        /// </summary>
        protected override IQueryable<Role> ApplyFilters(IQueryable<Role> query, RoleFilter filter)
        {
            filter ??= new RoleFilter();

            if (filter.IsActive.HasValue)
            {
                query = query.Where(p => p.IsActive == filter.IsActive);
            }

            return query;
        }

    }
}
