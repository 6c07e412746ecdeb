/*
 * Repository for ProductionRun that finds runs that are not yet finished, either one run for a
 * given egg grader or all such runs. Both queries fetch the runs first and then load any requested
 * related data through the inherited LoadIncludes, one run at a time.
 */
using Microsoft.EntityFrameworkCore;
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.DB.Repositories
{
    public class DBProductionRunRepository : DBBaseEntityRepository<ProductionRun>, IProductionRunRepository
    {

        public DBProductionRunRepository(AppDbContext dbContext) : base(dbContext) { }
        /// <summary>
        /// Runs without a status are skipped, and any status code other than finished counts as
        /// unfinished. No ordering is applied, so if several runs match, the database decides which
        /// one is returned.
        /// </summary>
        public async Task<ProductionRun?> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
        {
            // The run is read without change tracking, so the context does not save edits to it
            // unless it is attached again.
            var result = await _dbSet
                .AsNoTracking()
                .Where(entity => entity.EggGraderId == eggGraderId)
                .Where(entity => entity.ProductionRunStatus != null && entity.ProductionRunStatus.Code != "finished")
                .FirstOrDefaultAsync(); if (result == null)
            {
                return null;
            } if (includes != null)
            {
                await LoadIncludes(result, includes);
            }
            return result;
        }
        /// <summary>
        /// A run counts as unfinished only if its status code is in this list, so finished or any
        /// code not listed excludes it.
        /// </summary>
        private readonly string[] _unfinishedStatuses = { "draft", "open", "in_progress", "ready", "stopped" };
        public async Task<List<ProductionRun>> GetUnfinishedAsync(string[]? includes = null)
        {
            var query = _dbSet
                .Where(pr => pr.ProductionRunStatus != null && _unfinishedStatuses.Contains(pr.ProductionRunStatus.Code));
            // Includes are loaded after the list is fetched, with one awaited call per run.
            var results = await query.ToListAsync(); if (includes != null)
            {
                foreach (var result in results)
                {
                    await LoadIncludes(result, includes);
                }
            }
            return results;
        }
    }
}
