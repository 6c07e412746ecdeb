/*
 * Provides data-access operations for PackSpecLevel entities through the shared base entity
 * service, and adds a lookup of the levels that belong to one PackSpecId.
 */
using System.Linq.Expressions;
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBPackSpecLevelService : DBBaseEntityService<PackSpecLevel>, IPackSpecLevelService
{
    /// <summary>
    /// The base repository is cast to its specific interface; this holds because the constructor
    /// gives packSpecLevelRepository to the base.
    /// </summary>
    private IPackSpecLevelRepository _packSpecLevelRepository => (IPackSpecLevelRepository)_repository;

    public DBPackSpecLevelService(AppDbContext dbContext, IPackSpecLevelRepository packSpecLevelRepository, IEntityEventStore entityEventStore)
        : base(dbContext, packSpecLevelRepository, entityEventStore)
    {
    }

    public async Task<List<PackSpecLevel>> GetByPackSpecIdAsync(Guid packSpecId, string[]? includes = null)
    {
        return await _packSpecLevelRepository.GetByAsync(x => x.PackSpecId, packSpecId, includes);
    }
}
