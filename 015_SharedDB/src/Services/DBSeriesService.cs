/*
 * Adds a lookup by code to the Series service, which otherwise inherits DBBaseEntityService
 * behaviour.
 */
using Data.Context.DbContexts;
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBSeriesService(
    AppDbContext dbContext,
    ISeriesRepository seriesRepository,
    IEntityEventStore entityEventStore) : DBBaseEntityService<Series>(dbContext, seriesRepository, entityEventStore), ISeriesService
{
    private readonly ISeriesRepository _seriesRepository = seriesRepository;

    /// <summary>
    /// Passes the code unchanged, without trimming or case folding, plus optional navigation
    /// includes to the repository; the result may be null.
    /// </summary>
    public async Task<Series?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _seriesRepository.FindByAsync(x => x.Code, code, includes);
    }
}
