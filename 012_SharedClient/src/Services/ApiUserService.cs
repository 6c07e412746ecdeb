/*
 * Forwards each user lookup, page request, ordered navigation and write to the matching User_
 * method on the API client's Hub and hands back its result as is. Unlike the unit service, it
 * takes no filter object; lookups go by id, username or PIN code. Add, update and delete raise
 * created, updated or deleted events on the entity event store only after the hub call returns.
 * SaveAsync chooses between add and update from whether the user's Id is null.
 */
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

public class ApiUserService : IUserService
{

    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiUserService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    #region Getters
    public async Task<List<User>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var r = await _apiClient.Hub.User_GetAllAsync(includes, includeDeleted);
        return r;
    }

    public async Task<List<User>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var r = await _apiClient.Hub.User_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return r;
    }

    public async Task<User?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        var i = await _apiClient.Hub.User_FindByIdAsync(id, includes);
        return i;
    }

    public async Task<User?> FindByUsernameAsync(string username, string[]? includes = null)
    {
        var i = await _apiClient.Hub.User_FindByUsernameAsync(username, includes);
        return i;
    }

    public async Task<User?> FindByPinCodeAsync(string pinCode, string[]? includes = null)
    {
        var i = await _apiClient.Hub.User_FindByPinCodeAsync(pinCode, includes);
        return i;
    }

    public async Task<bool> PinCodeExistsAsync(string pinCode, Guid? userId = null)
    {
        var r = await _apiClient.Hub.User_PinCodeExistsAsync(pinCode, userId);
        return r;
    }
    
  /// <summary>
  /// pageNumber and pageSize go to the hub unchecked; no paging arithmetic happens on this side.
  /// </summary>
  public async Task<PaginatedResult<User>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
  {
        var r = await _apiClient.Hub.User_GetPaginatedAsync(pageNumber, pageSize, search, includes);
        return r;
        
    }

    #endregion

    #region Order-aware search

    public async Task<User?> GetFirstAsync(List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null)
    {
        // A null criteria list stays null and is sent as null; otherwise each OrderCriterion is
        // converted to a SerializableOrderCriterion in the same order, so the hub can receive it.
        var s = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        var i = await _apiClient.Hub.User_GetFirstAsync(s, includes);
        return i;
    }

    public async Task<User?> GetLastAsync(List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null)
    {
        var s = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        var i = await _apiClient.Hub.User_GetLastAsync(s, includes);
        return i;
    }

    public async Task<User?> GetNextAsync(Guid currentId, List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null)
    {
        var s = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        // currentId and the converted criteria go to the hub together; which user counts as next
        // is decided there, not here.
        var i = await _apiClient.Hub.User_GetNextAsync( currentId, s, includes);
        return i;
    }

    public async Task<User?> GetPreviousAsync(Guid currentId, List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null)
    {
        var s = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        var i = await _apiClient.Hub.User_GetPreviousAsync(currentId, s, includes);
        return i;
    }
    #endregion

    #region CRUD

    public async Task<Guid> AddAsync(User user)
    {
        var r = await _apiClient.Hub.User_AddAsync(user);
        // The created event carries the Guid returned by the hub; if the hub call throws, no event
        // is raised.
        _entityEventStore.Raise<EntityCreatedEvent<User, Guid>>(new(r));
        return r;
    }

    public async Task<Guid> UpdateAsync(User user)
    {
        var r = await _apiClient.Hub.User_UpdateAsync(user);
        _entityEventStore.Raise<EntityUpdatedEvent<User, Guid>>(new(r));
        return r;
    }

    public async Task<Guid> SaveAsync(User user)
    {
        // A null Id sends the user to AddAsync; any set Id, including Guid.Empty, is treated as an
        // existing user and updated.
        if (user.Id == null)
            return await AddAsync(user);
        else
            return await UpdateAsync(user);
    }
    public async Task<bool> DeleteAsync(User user)
    {
        var r = await _apiClient.Hub.User_DeleteAsync(user);
        // user.Id must be set: Id!.Value throws InvalidOperationException on null, after the hub
        // delete has already been called. The event is raised whether the hub returned true or
        // false.
        _entityEventStore.Raise<EntityDeletedEvent<User, Guid>>(new(user.Id!.Value));
        return r;
    }
    #endregion
}
