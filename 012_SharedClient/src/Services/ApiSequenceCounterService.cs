/*
 * Hands out sequence numbers by passing each allocation request to the hub and returning the long
 * it gives back. This class keeps no counter state of its own and raises no entity events.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

public class ApiSequenceCounterService : ISequenceCounterService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiSequenceCounterService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<long> AllocateNextLotNumberAsync(DateTime productionDate)
    {
        return await _apiClient.Hub.SequenceCounter_AllocateNextLotNumberAsync(productionDate);
    }

    public async Task<long> AllocateNextSsccNumberAsync(string gs1Prefix, int extensionDigit)
    {
        // The prefix and extension digit are passed on unchanged, and their format is not checked
        // here.
        return await _apiClient.Hub.SequenceCounter_GetNextSsccNumberAsync(gs1Prefix, extensionDigit);
    }

    public async Task<long> AllocateNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date)
    {
        return await _apiClient.Hub.SequenceCounter_GetNextLpnNumberAsync(series, destinationLocation, date);
    }
}
