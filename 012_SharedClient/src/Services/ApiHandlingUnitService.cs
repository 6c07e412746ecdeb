/*
 * Client-side handling-unit service that passes each call to the matching HandlingUnit_ method on
 * the API client's Hub and returns its result as received. Search text, filters, include lists and
 * deleted-row flags are handed on without local checks, so any validation or defaulting happens on
 * the server side of the hub.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

public class ApiHandlingUnitService : IHandlingUnitService
{
	private readonly IApiClient _apiClient;
	private readonly IEntityEventStore _entityEventStore;

	public ApiHandlingUnitService(IApiClient apiClient, IEntityEventStore entityEventStore)
	{
		_apiClient = apiClient;
		_entityEventStore = entityEventStore;
	}
	
	public async Task<Dictionary<Guid, Guid>> GetOriginDocumentMapAsync(List<Guid> handlingUnitIds) 
	{
		// The whole id list is resolved in one hub call, and the dictionary the hub builds is
		// returned as is.
		return await _apiClient.Hub.HandlingUnit_GetOriginDocumentMapAsync(handlingUnitIds);
	}
	
	public async Task<HandlingUnit?> FindByIdAsync(Guid handlingUnitId, string[]? includes = null) 
	{
		return await _apiClient.Hub.HandlingUnit_FindByIdAsync(handlingUnitId, includes);
	}
	
	public async Task<HandlingUnit?> FindByLabelCodeAsync(string labelCode, string[]? includes = null) 
	{
		return await _apiClient.Hub.HandlingUnit_FindByLabelCodeAsync(labelCode, includes);
	}
	
	public async Task<List<HandlingUnit>> GetAllAsync(string? search = null, HandlingUnitFilter? filter = null,
		string[]? includes = null, bool includeDeleted = false) 
	{
		return await _apiClient.Hub.HandlingUnit_GetAllAsync(search, filter, includes, includeDeleted);
	}
	
	public async Task<DateTime?> GetLastUpdatedAtAsync(HandlingUnitFilter? filter = null, bool includeDeleted =
			false)
	{
		return await _apiClient.Hub.HandlingUnit_GetLastUpdatedAtAsync(filter, includeDeleted);
	}
	
	public async Task<List<HandlingUnit>> GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter? filter =
			null, string[]? includes = null, bool includeDeleted = false)
	{
		
		return await _apiClient.Hub.HandlingUnit_GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
	}
	
	public async Task<List<HandlingUnit>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null) 
	{
		// The ids go to the hub as the IEnumerable given, without copying or de-duplication here.
		return await _apiClient.Hub.HandlingUnit_GetByIdsAsync(ids, includes);
	}
	
	public async Task SyncManyAsync(List<HandlingUnit> handlingUnits) 
	{
		// The whole list is sent in one hub call. The task completes when that call does, and no
		// value comes back to the caller.
		await _apiClient.Hub.HandlingUnit_SyncManyAsync(handlingUnits);                                                            
	}
	
	public async Task<Guid> SaveAsync(HandlingUnit handlingUnit) 
	{
		// The entity goes to the hub in one call, whatever its Id, and the Guid the hub returns is
		// passed back.
		return await _apiClient.Hub.HandlingUnit_SaveAsync(handlingUnit);
	}
}
