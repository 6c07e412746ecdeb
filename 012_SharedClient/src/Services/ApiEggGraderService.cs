using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// API-based implementation of IEggGraderService.
/// </summary>
public class ApiEggGraderService : IEggGraderService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiEggGraderService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<EggGrader>> GetAllAsync(
        string? search = null,
        EggGraderFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGrader_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<PaginatedResult<EggGrader>> GetPaginatedAsync(
        int pageNumber,
        int pageSize,
        string? search = null,
        EggGraderFilter? filter = null,
        string[]? includes = null)
    {
        return await _apiClient.Hub.EggGrader_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    public async Task<List<EggGrader>> GetUpdatedSinceAsync(
        DateTime dateTime,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGrader_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<EggGrader?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGrader_FindByIdAsync(id, includes);
    }

    public async Task<EggGrader?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGrader_FindByCodeAsync(code, includes);
    }

    /// <summary>
    /// Creates a new eggGrader.
    /// </summary>
    /// <param name="eggGrader">The eggGrader to create.</param>
    /// <returns>The ID of the created eggGrader.</returns>
    public async Task<Guid> AddAsync(EggGrader eggGrader)
    {
        var id = await _apiClient.Hub.EggGrader_AddAsync(eggGrader);
        await _entityEventStore.Raise(new EntityCreatedEvent<EggGrader, Guid>(id));
        return id;
    }

    /// <summary>
    /// Updates an existing eggGrader.
    /// </summary>
    /// <param name="eggGrader">The eggGrader to update.</param>
    /// <returns>The ID of the updated eggGrader.</returns>
    public async Task<Guid> UpdateAsync(EggGrader eggGrader)
    {
        var id = await _apiClient.Hub.EggGrader_UpdateAsync(eggGrader);
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGrader, Guid>(id));
        return id;
    }

    /// <summary>
    /// Saves an eggGrader (creates if new, updates if existing).
    /// </summary>
    /// <param name="eggGrader">The eggGrader to save.</param>
    /// <returns>The ID of the saved eggGrader.</returns>
    public async Task<Guid> SaveAsync(EggGrader eggGrader)
    {
        if (!eggGrader.Id.HasValue)
        {
            return await AddAsync(eggGrader);
        }
        return await UpdateAsync(eggGrader);
    }

    /// <summary>
    /// Deletes an eggGrader.
    /// </summary>
    /// <param name="eggGrader">The eggGrader to delete.</param>
    /// <returns>True if deletion was successful.</returns>
    public async Task<bool> DeleteAsync(EggGrader eggGrader)
    {
        var result = await _apiClient.Hub.EggGrader_DeleteAsync(eggGrader);
        await _entityEventStore.Raise(new EntityDeletedEvent<EggGrader, Guid>(eggGrader.Id!.Value));
        return result;
    }

    public async Task LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, Shared.Common.ValueObjects.StockLevelReference stockLevelReference)
    {
        await _apiClient.Hub.EggGrader_LoadConsumableAsync(eggGraderId, eggGraderEquipmentId, stockLevelReference);
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGrader, Guid>(eggGraderId));
    }
}
