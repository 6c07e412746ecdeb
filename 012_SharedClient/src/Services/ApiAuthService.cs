/*
 * Implements IAuthService by awaiting the hub's Auth_Login and Auth_LoginWithPinCode calls. It
 * returns their result unchanged, null included, and neither checks nor stores credentials.
 */
using Shared.Client.Interfaces;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiAuthService : IAuthService
{
    private readonly IApiClient _apiClient;

    public ApiAuthService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<AuthLoginResult?> Login(string username, string password)
    {
        return await _apiClient.Hub.Auth_Login(username, password);
    }

    public async Task<AuthLoginResult?> LoginWithPinCode(string pinCode)
    {
        return await _apiClient.Hub.Auth_LoginWithPinCode(pinCode);
    }
}
