/*
 * Gives read-only access to terminal template screens: GetAllAsync passes the includes list and
 * the deleted-records flag to the API hub and returns the hub's list as is.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Client.Services;

public class ApiTerminalTemplateScreenService
{
    private readonly IApiClient _apiClient;

    public ApiTerminalTemplateScreenService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<TerminalTemplateScreen>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalTemplateScreen_GetAllAsync(includes, includeDeleted);
    }

}
