/*
 * Reads the company record (no key is passed) and sends updates to it, forwarding each call to the
 * hub's Company_ methods without caching or events.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services
{
    public class ApiCompanyService : ICompanyService
    {
        private readonly IApiClient _apiClient;

        public ApiCompanyService(IApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        public async Task<Company?> GetAsync()
            => await _apiClient.Hub.Company_GetAsync();

        public async Task<Guid> UpdateAsync(Company company)
            => await _apiClient.Hub.Company_UpdateAsync(company);
    }
}
