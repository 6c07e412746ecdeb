/*
 * Forwards packaging print settings update requests to the hub and returns the hub's result object
 * unchanged.
 */
using Shared.Client.Interfaces;
using Shared.Common.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.Client.Services
{
    public class ApiJalmeRelService : IJalmeRelService
    {
        private readonly IApiClient _apiClient;
        private readonly IEntityEventStore _entityEventStore;

        public ApiJalmeRelService(IApiClient apiClient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }

        /// <summary>
        /// No local validation and no event raising happen around this call, so any outcome is
        /// reported only through the hub's result object.
        /// </summary>
        async public Task<JalmeRelPackagingPrintSettingsUpdateResult> UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request)
            => await _apiClient.Hub.JalmeRel_UpdatePackagingPrintSettingsAsync(request);
    }
}
