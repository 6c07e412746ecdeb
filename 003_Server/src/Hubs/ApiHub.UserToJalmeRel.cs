/*
 * Serves user, vehicle, report file, sequence counter and JalmeRel calls from SignalR clients by
 * passing each call's arguments to the matching service and returning what that service returns.
 * The user, vehicle and report file methods that add, update, save, rename, duplicate or delete
 * then send a notification through Clients.Others. The caller learns the outcome from the return
 * value, and every other connected client learns it from the callback. Read and allocation methods
 * send nothing. Vehicle ordering arrives as SerializableOrderCriterion lists and is turned into
 * typed criteria before the service sees it.
 */
using System.Collections.Concurrent;
using Microsoft.AspNetCore.SignalR;
using Reporting.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

// ReSharper disable CheckNamespace

namespace Server.Hubs;

public partial class ApiHub : Hub<IApiHubClient>, IApiHub
{
    /// <summary>
    /// Static because SignalR creates a new hub instance for each invocation, so only static state
    /// is shared between calls and connections. It is a ConcurrentDictionary because invocations
    /// can run at the same time.
    /// </summary>
    private static readonly ConcurrentDictionary<Guid, string> _terminalConnections = new();

    #region User

    public async Task<Guid> User_UpdateAsync(User user)
    {
        var id = await _userService.UpdateAsync(user);
        Clients.Others.User_Updated(id);
        return id;
    }

    public async Task<bool> User_DeleteAsync(User user)
    {
        var result = await _userService.DeleteAsync(user);
        // Reads user.Id after the delete, so the user passed in must carry an Id; with a null Id
        // the .Value access throws InvalidOperationException.
        Clients.Others.User_Deleted(user.Id!.Value);
        return result;
    }

    #endregion

    #region Vehicle Hub Methods

    /// <summary>
    /// This and the following read methods pass their arguments unchanged to the vehicle service
    /// and broadcast nothing.
    /// </summary>
    public async Task<List<Vehicle>> Vehicle_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var vehicles = await _vehicleService.GetAllAsync(includes, includeDeleted);
        return vehicles;
    }

    public async Task<List<Vehicle>> Vehicle_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null,
        bool includeDeleted = false)
    {
        var vehicles = await _vehicleService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return vehicles;
    }

    public async Task<PaginatedResult<Vehicle>> Vehicle_GetPaginatedAsync(int pageNumber, int pageSize,
        string? search = null, string[]? includes = null)
    {
        var vehicles = await _vehicleService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        return vehicles;
    }

    public async Task<Vehicle?> Vehicle_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var vehicle = await _vehicleService.FindByIdAsync(id, includes);
        return vehicle;
    }

    public async Task<Vehicle?> Vehicle_FindByLicensePlateAsync(string licensePlate, string[]? includes = null)
    {
        var vehicle = await _vehicleService.FindByLicensePlateAsync(licensePlate, includes);
        return vehicle;
    }

    public async Task<Vehicle?> Vehicle_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        // Each serializable criterion becomes a typed OrderCriterion<Vehicle>. A null list stays
        // null through the ?. operator and reaches the service as null, while an empty list
        // arrives as an empty list.
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Vehicle>(soc)).ToList();
        var vehicle = await _vehicleService.GetFirstAsync(orderCriteria, includes);
        return vehicle;
    }

    public async Task<Vehicle?> Vehicle_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Vehicle>(soc)).ToList();
        var vehicle = await _vehicleService.GetLastAsync(orderCriteria, includes);
        return vehicle;
    }

    public async Task<Vehicle?> Vehicle_GetNextAsync(Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Vehicle>(soc)).ToList();
        var vehicle = await _vehicleService.GetNextAsync(currentId, orderCriteria, includes);
        return vehicle;
    }

    public async Task<Vehicle?> Vehicle_GetPreviousAsync(Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Vehicle>(soc)).ToList();
        var vehicle = await _vehicleService.GetPreviousAsync(currentId, orderCriteria, includes);
        return vehicle;
    }

    #endregion

    /// <summary>
    /// The notification goes out only after AddAsync has returned, so Vehicle_Created carries the
    /// id the service reported.
    /// </summary>
    public async Task<Guid> Vehicle_AddAsync(Vehicle vehicle)
    {
        var id = await _vehicleService.AddAsync(vehicle);
        Clients.Others.Vehicle_Created(id);

        return id;
    }

    public async Task<Guid> Vehicle_UpdateAsync(Vehicle vehicle)
    {
        var id = await _vehicleService.UpdateAsync(vehicle);
        Clients.Others.Vehicle_Updated(id);

        return id;
    }

    public async Task<bool> Vehicle_DeleteAsync(Vehicle vehicle)
    {
        var result = await _vehicleService.DeleteAsync(vehicle);
        // Needs vehicle.Id set, just as User_DeleteAsync needs it for users.
        Clients.Others.Vehicle_Deleted(vehicle.Id!.Value);

        return result;
    }

    public async Task<SaveManyResult> Vehicle_SaveManyAsync(List<Vehicle> vehicles)
    {
        var result = await _vehicleService.SaveManyAsync(vehicles);
        // One Vehicles_Changed message carries the created and updated ids from SaveManyResult;
        // the third list is always empty here.
        Clients.Others.Vehicles_Changed(result.CreatedIds, result.UpdatedIds, []);

        return result;
    }

    #region ReportFile

    /// <summary>
    /// Report file reads forward includeContent to the service and broadcast nothing.
    /// </summary>
    public async Task<List<ReportFile>> ReportFile_GetAllAsync(bool includeContent = false)
    {
        var reportFiles = await _reportFileService.GetAllAsync(includeContent);
        return reportFiles;
    }

    public async Task<List<ReportFile>> ReportFile_GetByTypeIdAsync(string typeId, bool includeContent = false)
    {
        var reportFiles = await _reportFileService.GetByTypeIdAsync(typeId, includeContent);
        return reportFiles;
    }

    public async Task<List<ReportFile>> ReportFile_GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false)
    {
        var reportFiles = await _reportFileService.GetUpdatedSinceAsync(dateTime, includeContent);
        return reportFiles;
    }

    public async Task<ReportFile?> ReportFile_FindByIdAsync(string id, bool includeContent = false)
    {
        var reportFile = await _reportFileService.FindByIdAsync(id, includeContent);
        return reportFile;
    }

    public async Task<ReportFile?> ReportFile_AddAsync(ReportFile reportFile)
    {
        var result = await _reportFileService.AddAsync(reportFile);
        // Add and Update broadcast the report file the caller sent, not the object the service
        // returned.
        Clients.Others.ReportFile_Created(reportFile);

        return result;
    }

    public async Task<ReportFile?> ReportFile_UpdateAsync(ReportFile reportFile)
    {
        var result = await _reportFileService.UpdateAsync(reportFile);
        Clients.Others.ReportFile_Updated(reportFile);

        return result;
    }

    public async Task<ReportFile?> ReportFile_RenameAsync(string id, string name)
    {
        var result = await _reportFileService.RenameAsync(id, name);
        // Rename and Duplicate broadcast the service's result instead, because the caller sent
        // only an id and a name; that result is typed nullable and is sent as it is.
        Clients.Others.ReportFile_Updated(result);

        return result;
    }

    public async Task<ReportFile?> ReportFile_DuplicateAsync(string id, string name)
    {
        var result = await _reportFileService.DuplicateAsync(id, name);
        Clients.Others.ReportFile_Created(result);

        return result;
    }

    public async Task<bool> ReportFile_DeleteAsync(ReportFile reportFile)
    {
        var result = await _reportFileService.DeleteAsync(reportFile);
        // Other clients receive the whole ReportFile object, not just an id as for vehicles and
        // users.
        Clients.Others.ReportFile_Deleted(reportFile);

        return result;
    }


    #endregion

    /// <summary>
    /// Sequence counter methods return the number the service allocates and notify no other client.
    /// </summary>
    public async Task<long> SequenceCounter_AllocateNextLotNumberAsync(DateTime productionDate)
    {
        var nextNumber = await _sequenceCounterService.AllocateNextLotNumberAsync(productionDate);
        return nextNumber;
    }

    /// <summary>
    /// Forwards to the service's AllocateNextSsccNumberAsync despite the Get prefix; the LPN method
    /// below does the same with AllocateNextLpnNumberAsync.
    /// </summary>
    public async Task<long> SequenceCounter_GetNextSsccNumberAsync(string gs1Prefix, int extensionDigit)
    {
        var nextNumber = await _sequenceCounterService.AllocateNextSsccNumberAsync(gs1Prefix, extensionDigit);
        return nextNumber;
    }

    public async Task<long> SequenceCounter_GetNextLpnNumberAsync(Series series, Location destinationLocation,
        DateTime date)
    {
        var nextNumber = await _sequenceCounterService.AllocateNextLpnNumberAsync(series, destinationLocation, date);
        return nextNumber;
    }

    /// <summary>
    /// Returns the service's result unchanged and sends no notification to other clients.
    /// </summary>
    public async Task<JalmeRelPackagingPrintSettingsUpdateResult> JalmeRel_UpdatePackagingPrintSettingsAsync(
        JalmeRelPackagingPrintSettingsUpdateRequest request)
    {
        var result = await _jalmeRelService.UpdatePackagingPrintSettingsAsync(request);

        return result;
    }
}
