/*
 * Client side of the typed hub interface for users, vehicles, report files, roles, sequence
 * counters and packaging print settings. Each method forwards its arguments unchanged and in the
 * same order to connection.InvokeAsync, under a method name equal to its own. It returns the task
 * that completes with the server's deserialized reply. Nothing is checked, cached or transformed
 * here, so validation, paging, ordering and ids are all the server's work. Every call passes
 * default(CancellationToken), so a caller cannot cancel an invocation through this interface: a
 * call ends when the server answers or the connection fails.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Shared.Client.Proxies;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Common;

namespace Shared.Client.Proxies
{
	public static partial class HubConnectionExtensions
	{
		private sealed partial class GeneratedIApiHub : IApiHub
		{
			/// <summary>
			/// Both values are sent even when userId is null, in which case the server receives
			/// null in that position.
			/// </summary>
			public Task<bool> User_PinCodeExistsAsync(string pinCode, Guid? userId)
			{
				// The string must stay identical to the server hub method name, because SignalR
				// binds the invocation by that name and by the argument count.
				return connection.InvokeAsync<bool>("User_PinCodeExistsAsync", pinCode, userId, default(CancellationToken));
			}

			/// <summary>
			/// The dateTime is sent as given, Kind included, so the caller decides the clock basis.
			/// The includes array and includeDeleted flag are passed through for the server to
			/// apply.
			/// </summary>
			public Task<List<User>> User_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<User>>("User_GetUpdatedSinceAsync", dateTime, includes, includeDeleted, default(CancellationToken));
			}

			/// <summary>
			/// No check is made here that pageNumber or pageSize is positive, so the server's
			/// handling of zero or negative values applies.
			/// </summary>
			public Task<PaginatedResult<User>> User_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includes)
			{
				return connection.InvokeAsync<PaginatedResult<User>>("User_GetPaginatedAsync", pageNumber, pageSize, search, includes, default(CancellationToken));
			}

			/// <summary>
			/// The orderCriteria list is the serializable form of ordering rules, which the service
			/// wrappers convert from OrderCriterion&lt;T&gt;. The server picks the first record
			/// under that order.
			/// </summary>
			public Task<User> User_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<User>("User_GetFirstAsync", orderCriteria, includes, default(CancellationToken));
			}

			public Task<User> User_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<User>("User_GetLastAsync", orderCriteria, includes, default(CancellationToken));
			}

			/// <summary>
			/// Next and previous step relative to currentId. A caller walking records should pass
			/// the criteria used for first and last on every step, so each step stays in one order.
			/// </summary>
			public Task<User> User_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<User>("User_GetNextAsync", currentId, orderCriteria, includes, default(CancellationToken));
			}

			public Task<User> User_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<User>("User_GetPreviousAsync", currentId, orderCriteria, includes, default(CancellationToken));
			}

			/// <summary>
			/// Add and update answer with a Guid taken from the server's reply, not from the object
			/// that was sent.
			/// </summary>
			public Task<Guid> User_AddAsync(User user)
			{
				return connection.InvokeAsync<Guid>("User_AddAsync", user, default(CancellationToken));
			}

			public Task<Guid> User_UpdateAsync(User user)
			{
				return connection.InvokeAsync<Guid>("User_UpdateAsync", user, default(CancellationToken));
			}

			/// <summary>
			/// Sends the whole entity and returns the server's bool. This proxy raises no entity
			/// event; only the service wrappers, such as ApiLocationService, do that.
			/// </summary>
			public Task<bool> User_DeleteAsync(User user)
			{
				return connection.InvokeAsync<bool>("User_DeleteAsync", user, default(CancellationToken));
			}

			/// <summary>
			/// Vehicles have a full-list call with no paging or search, so the whole result arrives
			/// in one reply.
			/// </summary>
			public Task<List<Vehicle>> Vehicle_GetAllAsync(string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<Vehicle>>("Vehicle_GetAllAsync", includes, includeDeleted, default(CancellationToken));
			}

			public Task<List<Vehicle>> Vehicle_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<Vehicle>>("Vehicle_GetUpdatedSinceAsync", dateTime, includes, includeDeleted, default(CancellationToken));
			}

			public Task<PaginatedResult<Vehicle>> Vehicle_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includes)
			{
				return connection.InvokeAsync<PaginatedResult<Vehicle>>("Vehicle_GetPaginatedAsync", pageNumber, pageSize, search, includes, default(CancellationToken));
			}

			public Task<Vehicle> Vehicle_FindByIdAsync(Guid id, string[] includes)
			{
				return connection.InvokeAsync<Vehicle>("Vehicle_FindByIdAsync", id, includes, default(CancellationToken));
			}

			/// <summary>
			/// The license plate string is sent exactly as given. Any normalising of case or
			/// spacing would have to be done by the server.
			/// </summary>
			public Task<Vehicle> Vehicle_FindByLicensePlateAsync(string licensePlate, string[] includes)
			{
				return connection.InvokeAsync<Vehicle>("Vehicle_FindByLicensePlateAsync", licensePlate, includes, default(CancellationToken));
			}

			public Task<Vehicle> Vehicle_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Vehicle>("Vehicle_GetFirstAsync", orderCriteria, includes, default(CancellationToken));
			}

			public Task<Vehicle> Vehicle_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Vehicle>("Vehicle_GetLastAsync", orderCriteria, includes, default(CancellationToken));
			}

			public Task<Vehicle> Vehicle_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Vehicle>("Vehicle_GetNextAsync", currentId, orderCriteria, includes, default(CancellationToken));
			}

			public Task<Vehicle> Vehicle_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Vehicle>("Vehicle_GetPreviousAsync", currentId, orderCriteria, includes, default(CancellationToken));
			}

			public Task<Guid> Vehicle_AddAsync(Vehicle vehicle)
			{
				return connection.InvokeAsync<Guid>("Vehicle_AddAsync", vehicle, default(CancellationToken));
			}

			public Task<Guid> Vehicle_UpdateAsync(Vehicle vehicle)
			{
				return connection.InvokeAsync<Guid>("Vehicle_UpdateAsync", vehicle, default(CancellationToken));
			}

			public Task<bool> Vehicle_DeleteAsync(Vehicle vehicle)
			{
				return connection.InvokeAsync<bool>("Vehicle_DeleteAsync", vehicle, default(CancellationToken));
			}

			/// <summary>
			/// The whole list travels in a single invocation, and the server reports the outcome in
			/// one SaveManyResult.
			/// </summary>
			public Task<SaveManyResult> Vehicle_SaveManyAsync(List<Vehicle> vehicles)
			{
				return connection.InvokeAsync<SaveManyResult>("Vehicle_SaveManyAsync", vehicles, default(CancellationToken));
			}

			/// <summary>
			/// Report file calls take an includeContent flag instead of an includes array.
			/// </summary>
			public Task<List<ReportFile>> ReportFile_GetAllAsync(bool includeContent)
			{
				return connection.InvokeAsync<List<ReportFile>>("ReportFile_GetAllAsync", includeContent, default(CancellationToken));
			}

			public Task<List<ReportFile>> ReportFile_GetByTypeIdAsync(string typeId, bool includeContent)
			{
				return connection.InvokeAsync<List<ReportFile>>("ReportFile_GetByTypeIdAsync", typeId, includeContent, default(CancellationToken));
			}

			public Task<List<ReportFile>> ReportFile_GetUpdatedSinceAsync(DateTime dateTime, bool includeContent)
			{
				return connection.InvokeAsync<List<ReportFile>>("ReportFile_GetUpdatedSinceAsync", dateTime, includeContent, default(CancellationToken));
			}

			/// <summary>
			/// Report file ids are strings, unlike the Guid ids of the other entities in this
			/// interface.
			/// </summary>
			public Task<ReportFile> ReportFile_FindByIdAsync(string id, bool includeContent)
			{
				return connection.InvokeAsync<ReportFile>("ReportFile_FindByIdAsync", id, includeContent, default(CancellationToken));
			}

			/// <summary>
			/// Add, update, rename and duplicate return the whole ReportFile from the server's
			/// reply rather than an id.
			/// </summary>
			public Task<ReportFile> ReportFile_AddAsync(ReportFile reportFile)
			{
				return connection.InvokeAsync<ReportFile>("ReportFile_AddAsync", reportFile, default(CancellationToken));
			}

			public Task<ReportFile> ReportFile_UpdateAsync(ReportFile report)
			{
				return connection.InvokeAsync<ReportFile>("ReportFile_UpdateAsync", report, default(CancellationToken));
			}

			/// <summary>
			/// Rename and duplicate address the file by id and a name alone, without sending the
			/// entity.
			/// </summary>
			public Task<ReportFile> ReportFile_RenameAsync(string id, string name)
			{
				return connection.InvokeAsync<ReportFile>("ReportFile_RenameAsync", id, name, default(CancellationToken));
			}

			public Task<ReportFile> ReportFile_DuplicateAsync(string id, string name)
			{
				return connection.InvokeAsync<ReportFile>("ReportFile_DuplicateAsync", id, name, default(CancellationToken));
			}

			public Task<bool> ReportFile_DeleteAsync(ReportFile reportFile)
			{
				return connection.InvokeAsync<bool>("ReportFile_DeleteAsync", reportFile, default(CancellationToken));
			}

			/// <summary>
			/// Role is the only entity here whose list and page calls take a filter object, sent
			/// between search and includes in the order the server expects.
			/// </summary>
			public Task<List<Role>> Role_GetAllAsync(string search, RoleFilter filter, string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<Role>>("Role_GetAllAsync", search, filter, includes, includeDeleted, default(CancellationToken));
			}

			public Task<Role> Role_FindByIdAsync(Guid id, string[] includes)
			{
				return connection.InvokeAsync<Role>("Role_FindByIdAsync", id, includes, default(CancellationToken));
			}

			public Task<List<Role>> Role_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<Role>>("Role_GetUpdatedSinceAsync", dateTime, includes, includeDeleted, default(CancellationToken));
			}

			public Task<PaginatedResult<Role>> Role_GetPaginatedAsync(int pageNumber, int pageSize, string search, RoleFilter filter, string[] includes)
			{
				return connection.InvokeAsync<PaginatedResult<Role>>("Role_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes, default(CancellationToken));
			}

			public Task<Role> Role_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Role>("Role_GetFirstAsync", orderCriteria, includes, default(CancellationToken));
			}

			public Task<Role> Role_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Role>("Role_GetLastAsync", orderCriteria, includes, default(CancellationToken));
			}

			public Task<Role> Role_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Role>("Role_GetNextAsync", currentId, orderCriteria, includes, default(CancellationToken));
			}

			public Task<Role> Role_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Role>("Role_GetPreviousAsync", currentId, orderCriteria, includes, default(CancellationToken));
			}

			public Task<Guid> Role_AddAsync(Role role)
			{
				return connection.InvokeAsync<Guid>("Role_AddAsync", role, default(CancellationToken));
			}

			public Task<Guid> Role_UpdateAsync(Role role)
			{
				return connection.InvokeAsync<Guid>("Role_UpdateAsync", role, default(CancellationToken));
			}

			public Task<bool> Role_DeleteAsync(Role role)
			{
				return connection.InvokeAsync<bool>("Role_DeleteAsync", role, default(CancellationToken));
			}

			/// <summary>
			/// Each sequence-counter call is one server round trip returning a long. No value is
			/// held or reused on the client, so every number comes from the server.
			/// </summary>
			public Task<long> SequenceCounter_AllocateNextLotNumberAsync(DateTime productionDate)
			{
				return connection.InvokeAsync<long>("SequenceCounter_AllocateNextLotNumberAsync", productionDate, default(CancellationToken));
			}

			public Task<long> SequenceCounter_GetNextSsccNumberAsync(string gs1Prefix, int extensionDigit)
			{
				return connection.InvokeAsync<long>("SequenceCounter_GetNextSsccNumberAsync", gs1Prefix, extensionDigit, default(CancellationToken));
			}

			/// <summary>
			/// The series and destinationLocation are sent as whole serialized objects, not as ids.
			/// </summary>
			public Task<long> SequenceCounter_GetNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date)
			{
				return connection.InvokeAsync<long>("SequenceCounter_GetNextLpnNumberAsync", series, destinationLocation, date, default(CancellationToken));
			}

			/// <summary>
			/// Request and result are single objects, so the whole settings change travels in one
			/// invocation.
			/// </summary>
			public Task<JalmeRelPackagingPrintSettingsUpdateResult> JalmeRel_UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request)
			{
				return connection.InvokeAsync<JalmeRelPackagingPrintSettingsUpdateResult>("JalmeRel_UpdatePackagingPrintSettingsAsync", request, default(CancellationToken));
			}
		}
	}
}
