/*
 * Asks the server, through the API client's hub, for the packaging material stock tied to a pack
 * specification product, a quantity and a location, passing all three unchanged and returning the
 * hub's list.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Shared.Client.Services;

public class ApiPackagingMaterialService : IPackagingMaterialService
{
    private readonly IApiClient _apiClient;

    public ApiPackagingMaterialService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<PackagingMaterialStockModel>> GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId)
    {
        return await _apiClient.Hub.PackagingMaterial_GetPackagingMaterialStockAsync(packSpecProduct, quantity, locationId);
    }
}
