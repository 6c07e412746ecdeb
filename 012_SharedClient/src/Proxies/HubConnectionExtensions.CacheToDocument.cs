/*
 * Supplies two private helpers for the HubConnection extensions: a disposable that releases
 * several registrations as one unit, and a client-side IApiHub whose members turn interface calls
 * into SignalR invocations. Each proxy member sends its own name as the hub method name, passes
 * its parameters in declaration order, and awaits the server's reply through
 * HubConnection.InvokeAsync. The only state either helper keeps is what its constructor receives:
 * the registration array, which Dispose clears, or the connection, which every proxy call shares.
 * Neither helper starts, stops or disposes the connection, so the caller must manage its lifetime.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;
using Shared.Common.Common;
using Shared.Common.Diagnostics.PerfTrace;
using Shared.Common.Dtos;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Client.Proxies
{
	/// <summary>
	/// Provides extension methods for <see cref="HubConnection"/> to register and consume SignalR proxy interfaces.
	/// </summary>
	public static partial class HubConnectionExtensions
	{
		/// <summary>
		/// Disposes a set of callback registrations together.
		/// </summary>
		private sealed class CallbackProviderRegistration : IDisposable
		{
			/// <summary>
			/// Holds the registrations to release, or null once Dispose has run or when the
			/// constructor was given a null array. The null state is what makes a later Dispose
			/// call return at once instead of disposing everything a second time.
			/// </summary>
			private IDisposable[]? registrations;

			/// <summary>
			/// Takes the registrations as params, so callers can list them directly, for example
			/// new CallbackProviderRegistration(a, b, c), or pass an existing array. With no
			/// arguments the array is empty and Dispose does nothing. An explicit null array is
			/// accepted and also makes Dispose return at once.
			/// </summary>
			public CallbackProviderRegistration(params IDisposable[] registrations)
			{
				// The array is stored as received and not copied. When a caller passes its own
				// array rather than a list of arguments, any later change to that array's elements
				// is seen by Dispose.
				this.registrations = registrations;
			}

			/// <summary>
			/// Disposes every registration and reports all failures as one <see cref="AggregateException"/>.
			/// </summary>
			public void Dispose()
			{
				// Guards the repeated-call case. After the first Dispose the field is null, so
				// calling Dispose again neither disposes twice nor throws, even when the first
				// call ended in an AggregateException.
				if (registrations == null)
				{
					return;
				}

				// The failure list is created only on the first failure, so a disposal where
				// nothing throws allocates nothing. A list that is still null after the loop is
				// also the signal that no exception should be raised.
				List<Exception>? exceptions = null;
				// Walks the registrations in array order, and a failure in one never stops the
				// rest. Example: with three registrations where the second throws, the first and
				// third are still disposed, and Dispose ends with an AggregateException holding
				// one inner exception.
				foreach (IDisposable registration in registrations)
				{
					// The try wraps each call on its own, so one failing registration cannot leave
					// later ones still attached. A null element in the array fails here with a
					// NullReferenceException, which is collected like any other failure.
					try
					{
						// Releases one registration. Because the catch below takes Exception, a
						// failure of any type from this call is recorded instead of ending the
						// loop.
						registration.Dispose();
					}
					catch (Exception ex)
					{
						if (exceptions == null)
						{
							exceptions = new List<Exception>();
						}
						// Caught exceptions are kept in the order they occurred, which matches the
						// order of the failing registrations in the array. The AggregateException
						// later lists them in that same order.
						exceptions.Add(ex);
					}
				}

				// The field is cleared after the loop but before any throw, so the object counts
				// as disposed even when some registrations failed. A failed registration therefore
				// cannot be retried through this instance; a second Dispose returns at the null
				// check.
				registrations = null;

				// Failures are reported only after every registration has been attempted. They are
				// bundled into one exception whose InnerExceptions hold each collected failure, so
				// a caller can inspect all of them rather than only the first.
				if (exceptions != null)
				{
					// Throwing from Dispose means that if a using block's body has already thrown,
					// this AggregateException replaces that first exception as it leaves the
					// block. The field is already null at this point, so the object's state stays
					// the same whether or not the caller catches this.
					throw new AggregateException(exceptions);
				}
			}
		}

		/// <summary>
		/// A generated implementation of <see cref="global::Shared.Common.Interfaces.IApiHub"/> that sends method
		/// invocations over a <see cref="HubConnection"/>.
		/// </summary>
		private sealed partial class GeneratedIApiHub : global::Shared.Common.Interfaces.IApiHub
		{
			/// <summary>
			/// The single connection that every proxy member sends over. The proxy keeps no other
			/// state and never starts, stops or disposes the connection. Its invocations therefore
			/// depend on the caller having started the connection, and InvokeAsync fails when the
			/// connection is not connected.
			/// </summary>
			private readonly HubConnection connection;

			/// <summary>
			/// Internal, so only code in this assembly can build the proxy. The argument is stored
			/// without a null check, so a null connection shows up only when a member first
			/// dereferences it, not when the proxy is built.
			/// </summary>
			internal GeneratedIApiHub(HubConnection connection)
			{
				// The hub method names and argument positions sent over this connection must match
				// the server's hub exactly. SignalR binds arguments by position, so reordering a
				// member's parameters without reordering the server method, or renaming a member
				// without changing its string, produces a call the server binds differently or
				// cannot find. Results are deserialized into each member's declared type, and
				// nullable types let a null reply pass through as null. Members without a result
				// use the non-generic InvokeAsync, which still waits for the server's completion
				// message, so their tasks finish only after the hub method has run. Server errors
				// surface as faulted tasks.
				this.connection = connection;
			}

            /// <inheritdoc />
            public Task Cache_ClearServerCacheAsync() =>
                connection.InvokeAsync("Cache_ClearServerCacheAsync");

            /// <inheritdoc />
            public Task<System.Guid> Release_GetInstanceIdAsync() =>
                connection.InvokeAsync<System.Guid>("Release_GetInstanceIdAsync");

            /// <inheritdoc />
            public Task<global::Shared.Common.Dtos.SemanticVersionDto?> Release_GetServerVersionAsync() =>
                connection.InvokeAsync<global::Shared.Common.Dtos.SemanticVersionDto?>("Release_GetServerVersionAsync");

			/// <inheritdoc />
			public Task<global::Shared.Common.Dtos.SemanticVersionDto?> Release_CheckForServerUpdatesAsync() =>
				connection.InvokeAsync<global::Shared.Common.Dtos.SemanticVersionDto?>("Release_CheckForServerUpdatesAsync");

			/// <inheritdoc />
			public Task<bool> Release_ApplyServerUpdateAsync(global::Shared.Common.Dtos.SemanticVersionDto? version) =>
				connection.InvokeAsync<bool>("Release_ApplyServerUpdateAsync", version);

            /// <inheritdoc />
            public Task<System.Collections.Generic.List<System.Guid>> Hub_GetConnectedTerminalIdsAsync() =>
                connection.InvokeAsync<System.Collections.Generic.List<System.Guid>>("Hub_GetConnectedTerminalIdsAsync");

            /// <inheritdoc />
            public Task<global::Shared.Common.Interfaces.AuthLoginResult> Auth_Login(string username, string password) =>
                connection.InvokeAsync<global::Shared.Common.Interfaces.AuthLoginResult>("Auth_Login", username, password);

            /// <inheritdoc />
            public Task<global::Shared.Common.Interfaces.AuthLoginResult> Auth_LoginWithPinCode(string pinCode) =>
                connection.InvokeAsync<global::Shared.Common.Interfaces.AuthLoginResult>("Auth_LoginWithPinCode", pinCode);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.BOM?> BOM_FindByIdAsync(System.Guid id, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.BOM?>("BOM_FindByIdAsync", id, includes);

            /// <inheritdoc />
            public Task<System.Collections.Generic.List<global::Shared.Common.Entities.BOM>> BOM_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeAsync<System.Collections.Generic.List<global::Shared.Common.Entities.BOM>>("BOM_GetAllAsync", includes, includeDeleted);

            /// <inheritdoc />
            public Task<System.Collections.Generic.List<global::Shared.Common.Entities.BOM>> BOM_GetByProductIdAsync(System.Guid productId, string[] includes) =>
                connection.InvokeAsync<System.Collections.Generic.List<global::Shared.Common.Entities.BOM>>("BOM_GetByProductIdAsync", productId, includes);

            /// <inheritdoc />
            public Task<System.Guid> BOM_AddAsync(global::Shared.Common.Entities.BOM bom) =>
                connection.InvokeAsync<System.Guid>("BOM_AddAsync", bom);

            /// <inheritdoc />
            public Task<System.Guid> BOM_UpdateAsync(global::Shared.Common.Entities.BOM bom) =>
                connection.InvokeAsync<System.Guid>("BOM_UpdateAsync", bom);

            /// <inheritdoc />
            public Task<bool> BOM_DeleteAsync(global::Shared.Common.Entities.BOM bom) =>
                connection.InvokeAsync<bool>("BOM_DeleteAsync", bom);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Carrier?> Carrier_FindByIdAsync(System.Guid id, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Carrier?>("Carrier_FindByIdAsync", id, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Carrier?> Carrier_FindByCodeAsync(string code, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Carrier?>("Carrier_FindByCodeAsync", code, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Carrier?> Carrier_FindByVatNumberAsync(string vatNumber, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Carrier?>("Carrier_FindByVatNumberAsync", vatNumber, includes);

            /// <inheritdoc />
            public Task<System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>> Carrier_GetAllAsync(string search, global::Shared.Common.Filters.CarrierFilter? filter, string[] includes, bool includeDeleted) =>
                connection.InvokeAsync<System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>>("Carrier_GetAllAsync", search, filter, includes, includeDeleted);

            /// <inheritdoc />
            public Task<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>> Carrier_GetPaginatedAsync(int pageNumber, int pageSize, string? search, global::Shared.Common.Filters.CarrierFilter? filter, System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? serializableOrderCriterion, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>>("Carrier_GetPaginatedAsync", pageNumber, pageSize, search, filter, serializableOrderCriterion, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Carrier?> Carrier_GetFirstAsync(System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Carrier?>("Carrier_GetFirstAsync", orderCriteria, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Carrier?> Carrier_GetLastAsync(System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Carrier?>("Carrier_GetLastAsync", orderCriteria, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Carrier?> Carrier_GetNextAsync(System.Guid currentId, System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Carrier?>("Carrier_GetNextAsync", currentId, orderCriteria, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Carrier?> Carrier_GetPreviousAsync(System.Guid currentId, System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Carrier?>("Carrier_GetPreviousAsync", currentId, orderCriteria, includes);

            /// <inheritdoc />
            public Task<System.Guid> Carrier_AddAsync(global::Shared.Common.Entities.Carrier carrier) =>
                connection.InvokeAsync<System.Guid>("Carrier_AddAsync", carrier);

            /// <inheritdoc />
            public Task<System.Guid> Carrier_UpdateAsync(global::Shared.Common.Entities.Carrier carrier) =>
                connection.InvokeAsync<System.Guid>("Carrier_UpdateAsync", carrier);

            /// <inheritdoc />
            public Task<bool> Carrier_DeleteAsync(global::Shared.Common.Entities.Carrier carrier) =>
                connection.InvokeAsync<bool>("Carrier_DeleteAsync", carrier);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Company?> Company_GetAsync() =>
                connection.InvokeAsync<global::Shared.Common.Entities.Company?>("Company_GetAsync");

            /// <inheritdoc />
            public Task<System.Guid> Company_UpdateAsync(global::Shared.Common.Entities.Company company) =>
                connection.InvokeAsync<System.Guid>("Company_UpdateAsync", company);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Country?> Country_FindByIso2Async(string iso2, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Country?>("Country_FindByIso2Async", iso2, includes);

            /// <inheritdoc />
            public Task<System.Collections.Generic.List<global::Shared.Common.Entities.Country>> Country_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeAsync<System.Collections.Generic.List<global::Shared.Common.Entities.Country>>("Country_GetAllAsync", includes, includeDeleted);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Customer?> Customer_FindByIdAsync(System.Guid id, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Customer?>("Customer_FindByIdAsync", id, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Customer?> Customer_FindByCodeAsync(string code, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Customer?>("Customer_FindByCodeAsync", code, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Customer?> Customer_FindByVatNumberAsync(string vatNumber, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Customer?>("Customer_FindByVatNumberAsync", vatNumber, includes);

            /// <inheritdoc />
            public Task<System.Collections.Generic.List<global::Shared.Common.Entities.Customer>> Customer_GetAllAsync(string search, global::Shared.Common.Filters.CustomerFilter? filter, string[] includes, bool includeDeleted) =>
                connection.InvokeAsync<System.Collections.Generic.List<global::Shared.Common.Entities.Customer>>("Customer_GetAllAsync", search, filter, includes, includeDeleted);

            /// <inheritdoc />
            public Task<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Customer>> Customer_GetPaginatedAsync(int pageNumber, int pageSize, string? search, global::Shared.Common.Filters.CustomerFilter? filter, System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Customer>>("Customer_GetPaginatedAsync", pageNumber, pageSize, search, filter, orderCriteria, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Customer?> Customer_GetFirstAsync(System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Customer?>("Customer_GetFirstAsync", orderCriteria, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Customer?> Customer_GetLastAsync(System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Customer?>("Customer_GetLastAsync", orderCriteria, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Customer?> Customer_GetNextAsync(System.Guid currentId, System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Customer?>("Customer_GetNextAsync", currentId, orderCriteria, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Customer?> Customer_GetPreviousAsync(System.Guid currentId, System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Customer?>("Customer_GetPreviousAsync", currentId, orderCriteria, includes);

            /// <inheritdoc />
            public Task<System.Guid> Customer_AddAsync(global::Shared.Common.Entities.Customer customer) =>
                connection.InvokeAsync<System.Guid>("Customer_AddAsync", customer);

            /// <inheritdoc />
            public Task<System.Guid> Customer_UpdateAsync(global::Shared.Common.Entities.Customer customer) =>
                connection.InvokeAsync<System.Guid>("Customer_UpdateAsync", customer);

            /// <inheritdoc />
            public Task<bool> Customer_DeleteAsync(global::Shared.Common.Entities.Customer customer) =>
                connection.InvokeAsync<bool>("Customer_DeleteAsync", customer);

            /// <inheritdoc />
            public Task<global::Shared.Common.Interfaces.SaveManyResult> Customer_SaveManyAsync(System.Collections.Generic.List<global::Shared.Common.Entities.Customer> customers) =>
                connection.InvokeAsync<global::Shared.Common.Interfaces.SaveManyResult>("Customer_SaveManyAsync", customers);

            /// <inheritdoc />
            public Task Diagnostics_LogPerfTraceAsync(global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult perfTraceResult) =>
                connection.InvokeAsync("Diagnostics_LogPerfTraceAsync", perfTraceResult);

            /// <inheritdoc />
            public Task Diagnostics_LogAsync(Microsoft.Extensions.Logging.LogLevel logLevel, global::Shared.Common.Dtos.ExceptionDto? exception, string? message) =>
                connection.InvokeAsync("Diagnostics_LogAsync", logLevel, exception, message);

            /// <inheritdoc />
            public Task<System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLease>> DocumentLease_GetActiveAsync() =>
                connection.InvokeAsync<System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLease>>("DocumentLease_GetActiveAsync");

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.DocumentLease?> DocumentLease_FindByDocumentIdAsync(System.Guid documentId) =>
                connection.InvokeAsync<global::Shared.Common.Entities.DocumentLease?>("DocumentLease_FindByDocumentIdAsync", documentId);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.DocumentLease?> DocumentLease_AcquireAsync(System.Guid id, System.Guid terminalId, System.TimeSpan ttl) =>
                connection.InvokeAsync<global::Shared.Common.Entities.DocumentLease?>("DocumentLease_AcquireAsync", id, terminalId, ttl);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.DocumentLease?> DocumentLease_RenewAsync(global::Shared.Common.Entities.DocumentLease documentLease, System.TimeSpan ttl) =>
                connection.InvokeAsync<global::Shared.Common.Entities.DocumentLease?>("DocumentLease_RenewAsync", documentLease, ttl);

            /// <inheritdoc />
            public Task<bool> DocumentLease_ReleaseAsync(global::Shared.Common.Entities.DocumentLease documentLease) =>
                connection.InvokeAsync<bool>("DocumentLease_ReleaseAsync", documentLease);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.DocumentLease?> DocumentLease_ForceAcquireAsync(System.Guid documentId, System.Guid terminalId, System.TimeSpan ttl) =>
                connection.InvokeAsync<global::Shared.Common.Entities.DocumentLease?>("DocumentLease_ForceAcquireAsync", documentId, terminalId, ttl);

            /// <inheritdoc />
            public Task<System.Collections.Generic.List<global::Shared.Common.Entities.Document>> Document_GetAllAsync(string search, global::Shared.Common.Filters.DocumentFilter? filter, string[] includes, bool includeDeleted) =>
                connection.InvokeAsync<System.Collections.Generic.List<global::Shared.Common.Entities.Document>>("Document_GetAllAsync", search, filter, includes, includeDeleted);

            /// <inheritdoc />
            public Task<int> Document_GetCountAsync(global::Shared.Common.Filters.DocumentFilter? filter, bool includeDeleted) =>
                connection.InvokeAsync<int>("Document_GetCountAsync", filter, includeDeleted);

            /// <inheritdoc />
            public Task<System.Collections.Generic.List<global::Shared.Common.Entities.Document>> Document_GetDocumentWithRelatedList(System.Guid id, string[] includes) =>
                connection.InvokeAsync<System.Collections.Generic.List<global::Shared.Common.Entities.Document>>("Document_GetDocumentWithRelatedList", id, includes);

            /// <inheritdoc />
            public Task Document_SyncManyAsync(System.Collections.Generic.List<global::Shared.Common.Entities.Document> documents) =>
                connection.InvokeAsync("Document_SyncManyAsync", documents);

            /// <inheritdoc />
            public Task<System.DateTime?> Document_GetLastDateAsync(System.Guid? documentTypeId, System.Guid? seriesId) =>
                connection.InvokeAsync<System.DateTime?>("Document_GetLastDateAsync", documentTypeId, seriesId);

            /// <inheritdoc />
            public Task<System.DateTime?> Document_GetLastUpdatedAtAsync(System.Guid? seriesId, System.Guid? destinationLocationId, bool includeDeleted) =>
                connection.InvokeAsync<System.DateTime?>("Document_GetLastUpdatedAtAsync", seriesId, destinationLocationId, includeDeleted);

            /// <inheritdoc />
            public Task<System.Collections.Generic.List<global::Shared.Common.Entities.Document>> Document_GetUpdatedSinceAsync(System.DateTime dateTime, System.Guid? seriesId, System.Guid? destinationLocationId, string[] includes, bool includeDeleted) =>
                connection.InvokeAsync<System.Collections.Generic.List<global::Shared.Common.Entities.Document>>("Document_GetUpdatedSinceAsync", dateTime, seriesId, destinationLocationId, includes, includeDeleted);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Document?> Document_FindByIdAsync(System.Guid documentId, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Document?>("Document_FindByIdAsync", documentId, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Document?> Document_FindByProductionBatchIdAsync(System.Guid productionBatchId, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Document?>("Document_FindByProductionBatchIdAsync", productionBatchId, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Document?> Document_FindByBarcodeAsync(string barcode, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Document?>("Document_FindByBarcodeAsync", barcode, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Document?> Document_FindByRelatedDocumentIdAsync(System.Guid id, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Document?>("Document_FindByRelatedDocumentIdAsync", id, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Document>> Document_GetPaginatedAsync(int pageNumber, int pageSize, string? search, global::Shared.Common.Filters.DocumentFilter? filter, System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Document>>("Document_GetPaginatedAsync", pageNumber, pageSize, search, filter, orderCriteria, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Document?> Document_GetFirstAsync(System.Guid documentTypeId, System.Guid seriesId, System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Document?>("Document_GetFirstAsync", documentTypeId, seriesId, orderCriteria, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Document?> Document_GetLastAsync(System.Guid documentTypeId, System.Guid seriesId, System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Document?>("Document_GetLastAsync", documentTypeId, seriesId, orderCriteria, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Document?> Document_GetNextAsync(System.Guid documentTypeId, System.Guid seriesId, System.Guid currentId, System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Document?>("Document_GetNextAsync", documentTypeId, seriesId, currentId, orderCriteria, includes);

            /// <inheritdoc />
            public Task<global::Shared.Common.Entities.Document?> Document_GetPreviousAsync(System.Guid documentTypeId, System.Guid seriesId, System.Guid currentId, System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
                connection.InvokeAsync<global::Shared.Common.Entities.Document?>("Document_GetPreviousAsync", documentTypeId, seriesId, currentId, orderCriteria, includes);

            /// <inheritdoc />
            public Task Document_SetDocumentStatusAsync(System.Guid documentId, string documentStatusCode) =>
                connection.InvokeAsync("Document_SetDocumentStatusAsync", documentId, documentStatusCode);

            /// <inheritdoc />
            public Task<System.Guid> Document_SaveDocumentAsync(global::Shared.Common.Entities.Document document) =>
                connection.InvokeAsync<System.Guid>("Document_SaveDocumentAsync", document);

		}
	}
}
