/*
 * Sends client diagnostics to the hub. Performance trace results go through as they are, and log
 * entries carry the level, the message and an exception turned into an ExceptionDto.
 */
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Common.Diagnostics.PerfTrace;
using Shared.Common.Dtos;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services
{
    public class ApiDiagnosticsService : IDiagnosticsService
    {
        private readonly IApiClient _apiClient;
        private readonly IEntityEventStore _entityEventStore;

        public ApiDiagnosticsService(IApiClient apiClient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }

        public async Task LogPerfTraceAsync(PerfTraceResult perfTrace)
            => await _apiClient.Hub.Diagnostics_LogPerfTraceAsync(perfTrace);

        /// <summary>
        /// A null exception is sent as null rather than converted, so messages without an exception
        /// can still be logged.
        /// </summary>
        public async Task LogAsync(
            LogLevel logLevel,
            Exception exception,
            string message)
            => await _apiClient.Hub.Diagnostics_LogAsync(logLevel, exception is not null ? ExceptionDto.FromException(exception) : null, message);
    }
}
