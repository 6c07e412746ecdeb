using Shared.Client.Interfaces;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Base of the services that need the hub and the application's paths.
/// </summary>
public abstract class ApiBaseService
{
    protected readonly IAppHelperService _appHelperService;
    protected readonly IApiClient _apiClient;

    protected ApiBaseService(IAppHelperService appHelperService, IApiClient apiClient)
    {
        _appHelperService = appHelperService;
        _apiClient = apiClient;
    }
}
