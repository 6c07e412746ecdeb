/*
 * Continues the ApiHub partial class with SignalR methods for egg producer sites, egg production
 * systems, egg sizes, employees and handling units. Each method awaits the matching service field
 * and returns its value unchanged. The navigation methods first convert the client's
 * SerializableOrderCriterion list into a typed OrderCriterion<T> list. Writes for producer sites,
 * egg sizes and employees notify the other connections after the service call returns, without
 * awaiting delivery. The production system and handling unit methods here only read.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.SignalR;

using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Server.Hubs;

public partial class ApiHub : Hub<IApiHubClient>, IApiHub
{
    #region EggProducerSite

    /// <summary>
    /// pageNumber, pageSize, search, filter and includes reach the service unchanged, and the hub
    /// itself does no range check on the paging values.
    /// </summary>
    public async Task<PaginatedResult<EggProducerSite>> EggProducerSite_GetPaginatedAsync(
        int pageNumber, int pageSize, string? search = default, EggProducerSiteFilter? filter = null,
        string[]? includes = null)
    {
        var result = await _eggProducerSiteService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
        return result;
    }

    /// <summary>
    /// This one also takes a filter, unlike the production system, egg size and employee versions.
    /// A client can narrow the changed-since set, and includeDeleted decides whether deleted sites
    /// are returned.
    /// </summary>
    public async Task<List<EggProducerSite>> EggProducerSite_GetUpdatedSinceAsync(DateTime dateTime,
        EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _eggProducerSiteService.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
        return result;
    }

    public async Task<EggProducerSite?> EggProducerSite_GetFirstAsync(
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // A null list stays null through ?., and an empty list becomes an empty typed list. Each
        // entry is converted by ToOrderCriterion<EggProducerSite> in its original order.
        List<OrderCriterion<EggProducerSite>>? orderCriteria =
         serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggProducerSite>(soc)).ToList();
        var result = await _eggProducerSiteService.GetFirstAsync(orderCriteria, includes);
        return result;
    }

    public async Task<EggProducerSite?> EggProducerSite_GetLastAsync(
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<EggProducerSite>>? orderCriteria =
         serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggProducerSite>(soc)).ToList();
        var result = await _eggProducerSiteService.GetLastAsync(orderCriteria, includes);
        return result;
    }

    /// <summary>
    /// Uses the same conversion as GetFirst/GetLast, and adds currentId so the service can find the
    /// site that follows it; GetPrevious below looks the other way.
    /// </summary>
    public async Task<EggProducerSite?> EggProducerSite_GetNextAsync(Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<EggProducerSite>>? orderCriteria =
         serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggProducerSite>(soc)).ToList();
        var result = await _eggProducerSiteService.GetNextAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<EggProducerSite?> EggProducerSite_GetPreviousAsync(Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<EggProducerSite>>? orderCriteria =
         serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggProducerSite>(soc)).ToList();
        var result = await _eggProducerSiteService.GetPreviousAsync(currentId, orderCriteria, includes);
        return result;
    }

    /// <summary>
    /// Add and Update both await the service before broadcasting, so a failed write throws to the
    /// caller and nothing is sent. The id in the message is the one the service returns.
    /// </summary>
    public async Task<Guid> EggProducerSite_AddAsync(EggProducerSite eggProducerSite)
    {
        var result = await _eggProducerSiteService.AddAsync(eggProducerSite);
        _ = Clients.Others.EggProducerSite_Created(result);
        return result;
    }

    public async Task<Guid> EggProducerSite_UpdateAsync(EggProducerSite eggProducerSite)
    {
        var result = await _eggProducerSiteService.UpdateAsync(eggProducerSite);
        _ = Clients.Others.EggProducerSite_Updated(result);
        return result;
    }

    public async Task<Guid> EggProducerSite_SaveAsync(EggProducerSite eggProducerSite)
    {
        // Read before the save so the message type matches what the client sent. A site with a
        // null Id triggers EggProducerSite_Created with the returned id, and one with an Id
        // triggers EggProducerSite_Updated.
        var isNew = !eggProducerSite.Id.HasValue;
        var result = await _eggProducerSiteService.SaveAsync(eggProducerSite);
        if (isNew)
            _ = Clients.Others.EggProducerSite_Created(result);
        else
            _ = Clients.Others.EggProducerSite_Updated(result);
        return result;
    }

    public async Task<bool> EggProducerSite_DeleteAsync(EggProducerSite eggProducerSite)
    {
        var result = await _eggProducerSiteService.DeleteAsync(eggProducerSite);
        // The notification goes out whether the service returns true or false. A null Id throws
        // InvalidOperationException from .Value after the delete call has completed.
        _ = Clients.Others.EggProducerSite_Deleted(eggProducerSite.Id!.Value);
        return result;
    }

    #endregion EggProducerSite

    #region EggProductionSystem

    /// <summary>
    /// The production system methods only read and send no notifications; includeDeleted defaults
    /// to false.
    /// </summary>
    public async Task<List<EggProductionSystem>> EggProductionSystem_GetAllAsync(string[]? includes = null,
        bool includeDeleted = false)
    {
        var result = await _eggProductionSystemService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    public async Task<List<EggProductionSystem>> EggProductionSystem_GetUpdatedSinceAsync(DateTime dateTime,
        string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _eggProductionSystemService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    #endregion EggProductionSystem

    #region EggSize

    public async Task<EggSize?> EggSize_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _eggSizeService.FindByIdAsync(id, includes);
        return result;
    }

    public async Task<List<EggSize>> EggSize_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _eggSizeService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    public async Task<PaginatedResult<EggSize>> EggSize_GetPaginatedAsync(int pageNumber, int pageSize,
        string? search = default, string[]? includes = null)
    {
        var result = await _eggSizeService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        return result;
    }

    /// <summary>
    /// Returns the service task directly instead of awaiting it, so no async state machine is
    /// built. An exception thrown synchronously by the service call surfaces from this call rather
    /// than inside a returned task.
    /// </summary>
    public Task<List<EggSize>> EggSize_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return _eggSizeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<EggSize?> EggSize_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        List<OrderCriterion<EggSize>>? orderCriteria =
         serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggSize>(soc)).ToList();
        var result = await _eggSizeService.GetFirstAsync(orderCriteria, includes);
        return result;
    }

    public async Task<EggSize?> EggSize_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        List<OrderCriterion<EggSize>>? orderCriteria =
         serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggSize>(soc)).ToList();
        var result = await _eggSizeService.GetLastAsync(orderCriteria, includes);
        return result;
    }

    public async Task<EggSize?> EggSize_GetNextAsync(Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<EggSize>>? orderCriteria =
         serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggSize>(soc)).ToList();
        var result = await _eggSizeService.GetNextAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<EggSize?> EggSize_GetPreviousAsync(Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<EggSize>>? orderCriteria =
         serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggSize>(soc)).ToList();
        var result = await _eggSizeService.GetPreviousAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<Guid> EggSize_SaveAsync(EggSize eggSize)
    {
        // EggSize has no separate add or update here, so this is the only egg size write in this
        // file and the only source of EggSize_Created and EggSize_Updated. The choice depends on
        // whether Id was set before the save.
        var isNew = !eggSize.Id.HasValue;
        var result = await _eggSizeService.SaveAsync(eggSize);
        if (isNew)
            _ = Clients.Others.EggSize_Created(result);
        else
            _ = Clients.Others.EggSize_Updated(result);
        return result;
    }

    #endregion EggSize

    #region Employee

    public async Task<Employee?> Employee_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _employeeService.FindByIdAsync(id, includes);
        return result;
    }

    public async Task<Employee?> Employee_FindByCodeAsync(string code, string[]? includes = null)
    {
        var result = await _employeeService.FindByCodeAsync(code, includes);
        return result;
    }

    public async Task<List<Employee>> Employee_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _employeeService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    public async Task<List<Employee>> Employee_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null,
        bool includeDeleted = false)
    {
        var result = await _employeeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    public async Task<PaginatedResult<Employee>> Employee_GetPaginatedAsync(int pageNumber, int pageSize,
        string? search = default, string[]? includes = null)
    {
        var result = await _employeeService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        return result;
    }

    public async Task<Employee?> Employee_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        // Converts each entry to OrderCriterion<Employee> the same way as the other navigation
        // methods. A null list reaches the service as null.
        List<OrderCriterion<Employee>>? orderCriteria =
         serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Employee>(soc)).ToList();
        var result = await _employeeService.GetFirstAsync(orderCriteria, includes);
        return result;
    }

    public async Task<Employee?> Employee_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        List<OrderCriterion<Employee>>? orderCriteria =
         serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Employee>(soc)).ToList();
        var result = await _employeeService.GetLastAsync(orderCriteria, includes);
        return result;
    }

    public async Task<Employee?> Employee_GetNextAsync(Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<Employee>>? orderCriteria =
         serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Employee>(soc)).ToList();
        var result = await _employeeService.GetNextAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<Employee?> Employee_GetPreviousAsync(Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<Employee>>? orderCriteria =
         serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Employee>(soc)).ToList();
        var result = await _employeeService.GetPreviousAsync(currentId, orderCriteria, includes);
        return result;
    }

    /// <summary>
    /// Awaits the service, then sends Employee_Created with the new id to the other connections
    /// without awaiting delivery.
    /// </summary>
    public async Task<Guid> Employee_AddAsync(Employee employee)
    {
        var result = await _employeeService.AddAsync(employee);
        _ = Clients.Others.Employee_Created(result);
        return result;
    }

    public async Task<Guid> Employee_UpdateAsync(Employee employee)
    {
        var result = await _employeeService.UpdateAsync(employee);
        _ = Clients.Others.Employee_Updated(result);
        return result;
    }

    public async Task<bool> Employee_DeleteAsync(Employee employee)
    {
        var result = await _employeeService.DeleteAsync(employee);
        // Employee_Deleted is sent regardless of the bool result. Id must be set, or .Value throws
        // after the service delete has already run.
        _ = Clients.Others.Employee_Deleted(employee.Id!.Value);
        return result;
    }

    public async Task<SaveManyResult> Employee_SaveManyAsync(List<Employee> employees)
    {
        var result = await _employeeService.SaveManyAsync(employees);
        // Sends one batched Employees_Changed message with the created and updated ids. The
        // deleted list is a new empty List<Guid>, which has the same effect as the [] used by the
        // driver batch.
        _ = Clients.Others.Employees_Changed(result.CreatedIds, result.UpdatedIds, new List<Guid>());
        return result;
    }

    #endregion Employee

    #region HandlingUnit

    /// <summary>
    /// The handling unit id list goes to the service unchanged, and the service builds the
    /// dictionary keyed by handling unit id.
    /// </summary>
    public async Task<Dictionary<Guid, Guid>> HandlingUnit_GetOriginDocumentMapAsync(List<Guid> handlingUnitIds)
    {
        var result = await _handlingUnitService.GetOriginDocumentMapAsync(handlingUnitIds);
        return result;
    }

    public async Task<HandlingUnit?> HandlingUnit_FindByIdAsync(Guid handlingUnitId, string[]? includes = null)
    {
        var result = await _handlingUnitService.FindByIdAsync(handlingUnitId, includes);
        return result;
    }

    /// <summary>
    /// Looks up a handling unit by its label code string rather than its Guid, and passes includes
    /// through.
    /// </summary>
    public async Task<HandlingUnit?> HandlingUnit_FindByLabelCodeAsync(string labelCode, string[]? includes = null)
    {
        var result = await _handlingUnitService.FindByLabelCodeAsync(labelCode, includes);
        return result;
    }

    public async Task<List<HandlingUnit>> HandlingUnit_GetAllAsync(string? search = null, HandlingUnitFilter? filter = null,
        string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _handlingUnitService.GetAllAsync(search, filter, includes, includeDeleted);
        return result;
    }

    public async Task<DateTime?> HandlingUnit_GetLastUpdatedAtAsync(HandlingUnitFilter? filter = null,
        bool includeDeleted = false)
    {
        // The DateTime? result comes back from the service as is. Callers must handle null before
        // passing a value to HandlingUnit_GetUpdatedSinceAsync, whose dateTime parameter is not
        // nullable.
        var result = await _handlingUnitService.GetLastUpdatedAtAsync(filter, includeDeleted);
        return result;
    }

    public async Task<List<HandlingUnit>> HandlingUnit_GetUpdatedSinceAsync(DateTime dateTime,
        HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        // Passes the filter and includeDeleted through together with dateTime, so the
        // changed-since query is narrowed by the same HandlingUnitFilter that GetAll and
        // GetLastUpdatedAt accept.
        var result = await _handlingUnitService.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
        return result;
    }

    #endregion HandlingUnit
}
