/*
 * Terminal repository over AppDbContext that searches by Code and Name, orders by Name ascending
 * by default, and applies a TerminalFilter. ApplyFilters chains independent Where clauses, so
 * every criterion that is set must hold at once. GetByTerminalTypeCodeAsync does not go through
 * the filter path: it reads untracked terminals by the code of their type, then passes them to the
 * base LoadIncludes for any requested navigations.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBTerminalRepository : DBBaseEntityRepository<Terminal, TerminalFilter>, ITerminalRepository
    {
        public DBTerminalRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [
                c => c.Code,
                c => c.Name
            ];
            DefaultOrder = [
                new OrderCriterion<Terminal>(c => c.Name, SortDirection.Ascending)
                ];
        }
        protected override IQueryable<Terminal> ApplyFilters(IQueryable<Terminal> query, TerminalFilter filter)
        {
            // A null filter becomes an empty one, so every check below is skipped and the query is
            // returned as given.
            filter ??= new TerminalFilter();

            // Ids keeps only the listed terminals. A null or empty list adds no condition, and
            // rows whose Id is null never match.
            if (filter.Ids?.Count > 0)
            {
                query = query.Where(p => p.Id != null && filter.Ids.Contains(p.Id.Value));
            }

            if (filter.TerminalTypeId is not null)
            {
                query = query.Where(p => p.TerminalTypeId == filter.TerminalTypeId);
            }

            // ExcludedIds also drops rows with a null Id. For example, with ExcludedIds = [5],
            // both a terminal with Id 5 and a terminal without an Id are removed.
            if (filter.ExcludedIds?.Count > 0)
            {
                query = query.Where(p => p.Id != null && !filter.ExcludedIds.Contains(p.Id.Value));
            }

            // Terminals with no TerminalTypeId are removed along with those whose type is in the
            // excluded list.
            if (filter.ExcludedTerminalTypeIds?.Count > 0)
            {
                query = query.Where(p => p.TerminalTypeId != null && !filter.ExcludedTerminalTypeIds.Contains(p.TerminalTypeId.Value));
            }

            if (filter.IsActive is not null)
            {
                query = query.Where(p => p.IsActive == filter.IsActive);
            }

            // A terminal counts as a main production terminal when any screen on its template has
            // a code in TerminalScreen.ProductionMainCodes. True keeps such terminals, and false
            // keeps all the others, including those whose template has no screens.
            if (filter.IsMainProductionTerminal is not null)
            {
                if (filter.IsMainProductionTerminal.HasValue && filter.IsMainProductionTerminal.Value)
                {
                    query = query.Where(p =>
                        p.TerminalTemplate.TerminalTemplateScreens.Any(tts =>
                            tts.TerminalScreen != null &&
                            TerminalScreen.ProductionMainCodes.Contains(tts.TerminalScreen.Code)
                        )
                    );
                }
                else
                {
                    query = query.Where(p =>
                        !p.TerminalTemplate.TerminalTemplateScreens.Any(tts =>
                            tts.TerminalScreen != null &&
                            TerminalScreen.ProductionMainCodes.Contains(tts.TerminalScreen.Code)
                        )
                    );
                }
            }


            return query;
        }


        public async Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null)
        {
            // Terminals with no TerminalType never match. Because of AsNoTracking, the context
            // does not track the returned entities, so changes made to them are not saved through
            // this context unless they are attached.
            var result = await _dbSet.AsNoTracking().Where(entity => entity.TerminalType != null && entity.TerminalType.Code == terminalTypeCode).ToListAsync();
            if (includes != null)
            {
                await LoadIncludes(result, includes);
            }
            return result;
        }
    }
}
