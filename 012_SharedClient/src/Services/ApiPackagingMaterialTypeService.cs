/*
 * Reads packaging material types from the server. Both lookups, by id and of all types, forward
 * their arguments unchanged to the matching PackagingMaterialType call on the API client's hub and
 * return its result without caching.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiPackagingMaterialTypeService : IPackagingMaterialTypeService
{
    private readonly IApiClient _apiClient;

    public ApiPackagingMaterialTypeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<PackagingMaterialType> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.PackagingMaterialType_FindByIdAsync(id, includes);
    }

    public async Task<List<PackagingMaterialType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.PackagingMaterialType_GetAllAsync(includes, includeDeleted);
    }
}
