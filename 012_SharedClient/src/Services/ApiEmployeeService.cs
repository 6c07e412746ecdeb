/*
 * Client-side employee service that forwards each query and write to the matching Employee_ call
 * on the API client's Hub and returns that call's result unchanged. Read methods pass their
 * arguments straight through. The first, last, next and previous lookups first turn their typed
 * ordering criteria into serializable ones. Add, update, delete and batch save raise an entity
 * event on the injected event store after the hub call has completed, so listeners hear of a
 * change only once the server has answered.
 */
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

public class ApiEmployeeService : IEmployeeService
{
	private readonly IApiClient _apiClient;
	private readonly IEntityEventStore _entityEventStore;

	public ApiEmployeeService(IApiClient apiClient,IEntityEventStore entityEventStore)
	{
		_apiClient = apiClient;
		_entityEventStore = entityEventStore;
	}
	
	public async Task<Employee?> FindByIdAsync(Guid id, string[]? includes = null)
	{
		return await _apiClient.Hub.Employee_FindByIdAsync(id, includes);
	}
	
	public async Task<Employee?> FindByCodeAsync(string code, string[]? includes = null) 
	{
		return await _apiClient.Hub.Employee_FindByCodeAsync(code, includes);
	}
	
	public async Task<List<Employee>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) 
	{
		return await _apiClient.Hub.Employee_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
	}
	
	public async Task<List<Employee>> GetAllAsync(string[]? includes = null, bool includeDeleted = false) 
	{
		return await _apiClient.Hub.Employee_GetAllAsync(includes, includeDeleted);
	}
	
	public async Task<PaginatedResult<Employee>> GetPaginatedAsync(int pageNumber, int pageSize,
		string? search = null, string[]? includes = null) 
	{
		return await _apiClient.Hub.Employee_GetPaginatedAsync(pageNumber, pageSize, search, includes);
	}
	
	public async Task<Employee?> GetFirstAsync(List<OrderCriterion<Employee>>? orderCriteria = null, string[]?
		includes = null) 
	{
		// A null criteria list stays null through the ?. chain and is sent as null. Otherwise each
		// criterion is converted one-to-one in list order, so an empty list is sent as an empty
		// list.
		var serializableCriteria = orderCriteria?.Select(oc => 
			SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
		return await _apiClient.Hub.Employee_GetFirstAsync(serializableCriteria, includes);
	}
	
	public async Task<Employee?> GetLastAsync(List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null) 
	{
		var serializableCriteria = orderCriteria?.Select(oc => 
			SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
		return await _apiClient.Hub.Employee_GetLastAsync(serializableCriteria, includes);
	}
	
	public async Task<Employee?> GetNextAsync(Guid currentId,
		List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null) 
	{
		var serializableCriteria = orderCriteria?.Select(oc => 
			SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
		return await _apiClient.Hub.Employee_GetNextAsync(currentId, serializableCriteria, includes);
	}
	
	public async Task<Employee?> GetPreviousAsync(Guid currentId,
		List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null) 
	{
		var serializableCriteria = orderCriteria?.Select(oc => 
			SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
		return await _apiClient.Hub.Employee_GetPreviousAsync(currentId, serializableCriteria, includes);
	}
	
	// CUD Operations
	public async Task<Guid> AddAsync(Employee employee)
	{
		var id = await _apiClient.Hub.Employee_AddAsync(employee);
		// The event is raised only after the awaited hub call returns. If that call throws, no
		// event is raised and the exception reaches the caller.
		_entityEventStore.Raise(new EntityCreatedEvent<Employee, Guid>(id));
		return id;
	}

	public async Task<Guid> UpdateAsync(Employee employee)
	{
		var id = await _apiClient.Hub.Employee_UpdateAsync(employee);
		_entityEventStore.Raise(new EntityUpdatedEvent<Employee, Guid>(id));
		return id;
	}

	public async Task<Guid> SaveAsync(Employee employee)
	{
		// The Id picks the path. A null Id goes through AddAsync and raises a created event. Any
		// set Id goes through UpdateAsync and raises an updated event. Both return the id the hub
		// reports.
		if (employee.Id == null)
			return await AddAsync(employee);
		return await UpdateAsync(employee);
	}

	public async Task<bool> DeleteAsync(Employee employee) 
	{
		var success = await _apiClient.Hub.Employee_DeleteAsync(employee);
		// The Id must be set here: with a null Id the .Value access throws, after the hub delete
		// has already run. The event is raised whatever success value the hub returned.
		_entityEventStore.Raise(new EntityDeletedEvent<Employee, Guid>(employee.Id!.Value));
		return success;
	}

	// Batch Operations
	public async Task<SaveManyResult> SaveManyAsync(List<Employee> employees)
	{
		var result = await _apiClient.Hub.Employee_SaveManyAsync(employees);
		// One event covers the whole batch. It is built from the created and updated ids the hub
		// reports, with an empty array for the third group.
		_entityEventStore.Raise(new EntitiesChangedEvent<Employee, Guid>(
			result.CreatedIds, result.UpdatedIds, Array.Empty<Guid>()));
		return result;
	}
	
}
