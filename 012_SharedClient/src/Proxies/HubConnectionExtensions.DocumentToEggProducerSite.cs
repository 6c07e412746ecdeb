/*
 * Client side of the hub calls for documents, document lines, types and statuses, drivers, egg
 * graders, defects, grades and egg producer sites. Every method packs its arguments, in declared
 * order, into an InvokeAsync on the wrapped SignalR connection, uses its own name as the hub
 * method name, and returns the task of the typed result the server sends back. The client adds no
 * checks, defaults, retries or caching, so nulls, empty lists and out-of-range page numbers reach
 * the server unchanged. InvokeAsync matches by name and position, so renaming a method or
 * reordering its parameters on only one side breaks the call. A server-side error or an inactive
 * connection makes the returned task fault.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;
using Shared.Common.Interfaces;

namespace Shared.Client.Proxies
{
    public static partial class HubConnectionExtensions
    {
        private sealed partial class GeneratedIApiHub : IApiHub
        {
            /// <summary>
            /// The whole handling unit list goes in one invocation, so moving many units costs a
            /// single round trip; the reply is deserialised into a list of Guids.
            /// </summary>
            public Task<List<Guid>> Document_MoveHandlingUnitsAsync(Guid seriesId, Guid destinationLocationId, List<Guid> handlingUnitIds) => connection.InvokeAsync<List<Guid>>("Document_MoveHandlingUnitsAsync", seriesId, destinationLocationId, handlingUnitIds)!;
            /// <summary>
            /// The three fulfilment queries send the same list of order document ids and differ
            /// only in the value type of the returned dictionary: decimal, FulfillmentStateCode or
            /// FulfillmentSummary.
            /// </summary>
            public Task<Dictionary<Guid, decimal>> Document_GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds) => connection.InvokeAsync<Dictionary<Guid, decimal>>("Document_GetFulfilledQuantitiesAsync", orderDocumentIds)!;
            public Task<Dictionary<Guid, FulfillmentStateCode>> Document_GetFulfilmentStatesAsync(List<Guid> orderDocumentIds) => connection.InvokeAsync<Dictionary<Guid, FulfillmentStateCode>>("Document_GetFulfilmentStatesAsync", orderDocumentIds)!;
            public Task<Dictionary<Guid, FulfillmentSummary>> Document_GetFulfilmentSummariesAsync(List<Guid> orderDocumentIds) => connection.InvokeAsync<Dictionary<Guid, FulfillmentSummary>>("Document_GetFulfilmentSummariesAsync", orderDocumentIds)!;
            /// <summary>
            /// A null minimum date is sent as null rather than left out, so the server always
            /// receives both arguments by position.
            /// </summary>
            public Task<List<OutstandingOrderDemandEntry>> Document_GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate, List<Guid> eggProductionSystemIds) => connection.InvokeAsync<List<OutstandingOrderDemandEntry>>("Document_GetOutstandingOrderDemandAsync", minPromisedDeliveryDate, eggProductionSystemIds)!;
            /// <summary>
            /// The includes array is passed through untouched; what its strings select is decided
            /// by the server method.
            /// </summary>
            public Task<List<DocumentLine>> DocumentLine_GetByDocumentIdAsync(Guid documentId, String[] includes) => connection.InvokeAsync<List<DocumentLine>>("DocumentLine_GetByDocumentIdAsync", documentId, includes)!;
            /// <summary>
            /// Add and Update both send the whole DocumentLine object and return the Guid the
            /// server replies with.
            /// </summary>
            public Task<Guid> DocumentLine_AddAsync(DocumentLine document) => connection.InvokeAsync<Guid>("DocumentLine_AddAsync", document)!;
            public Task<Guid> DocumentLine_UpdateAsync(DocumentLine document) => connection.InvokeAsync<Guid>("DocumentLine_UpdateAsync", document)!;
            public Task<List<DocumentLineAllocation>> DocumentLineAllocation_GetByDocumentLineIdAsync(Guid documentLineId, String[] includes) => connection.InvokeAsync<List<DocumentLineAllocation>>("DocumentLineAllocation_GetByDocumentLineIdAsync", documentLineId, includes)!;
            /// <summary>
            /// search, the nullable filter and includeDeleted are forwarded exactly as given; no
            /// default is applied on the client.
            /// </summary>
            public Task<List<DocumentType>> DocumentType_GetAllAsync(String search, DocumentTypeFilter? filter, String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<DocumentType>>("DocumentType_GetAllAsync", search, filter, includes, includeDeleted)!;
            /// <summary>
            /// The DateTime cut-off is sent as given, with no conversion to UTC on the client, so
            /// the caller controls its kind.
            /// </summary>
            public Task<List<DocumentType>> DocumentType_GetUpdatedSinceAsync(DateTime dateTime, String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<DocumentType>>("DocumentType_GetUpdatedSinceAsync", dateTime, includes, includeDeleted)!;
            public Task<List<DocumentStatus>> DocumentStatus_GetAllAsync(String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<DocumentStatus>>("DocumentStatus_GetAllAsync", includes, includeDeleted)!;
            /// <summary>
            /// A nullable result type marks a lookup whose reply may be null, and callers must
            /// check it before use.
            /// </summary>
            public Task<DocumentTypeDocumentStatusMapping?> DocumentTypeDocumentStatusMapping_FindByIdAsync(Guid id, String[] includes) => connection.InvokeAsync<DocumentTypeDocumentStatusMapping?>("DocumentTypeDocumentStatusMapping_FindByIdAsync", id, includes)!;
            public Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetAllAsync(String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<DocumentTypeDocumentStatusMapping>>("DocumentTypeDocumentStatusMapping_GetAllAsync", includes, includeDeleted)!;
            public Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(Guid documentTypeId, String[] includes) => connection.InvokeAsync<List<DocumentTypeDocumentStatusMapping>>("DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync", documentTypeId, includes)!;
            public Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(DateTime dateTime, String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<DocumentTypeDocumentStatusMapping>>("DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync", dateTime, includes, includeDeleted)!;
            /// <summary>
            /// Drivers have the widest set here: lookup by id or code, full lists, changes since a
            /// date, paging, first/last/next/previous navigation, and add, update, delete and batch
            /// save.
            /// </summary>
            public Task<Driver?> Driver_FindByIdAsync(Guid id, String[] includes) => connection.InvokeAsync<Driver?>("Driver_FindByIdAsync", id, includes)!;
            public Task<Driver?> Driver_FindByCodeAsync(String code, String[] includes) => connection.InvokeAsync<Driver?>("Driver_FindByCodeAsync", code, includes)!;
            public Task<List<Driver>> Driver_GetAllAsync(String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<Driver>>("Driver_GetAllAsync", includes, includeDeleted)!;
            public Task<List<Driver>> Driver_GetUpdatedSinceAsync(DateTime dateTime, String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<Driver>>("Driver_GetUpdatedSinceAsync", dateTime, includes, includeDeleted)!;
            /// <summary>
            /// pageNumber and pageSize go out unchecked, and search may be null here, unlike the
            /// non-nullable search of the GetAll calls that take one.
            /// </summary>
            public Task<PaginatedResult<Driver>> Driver_GetPaginatedAsync(Int32 pageNumber, Int32 pageSize, String? search, String[] includes) => connection.InvokeAsync<PaginatedResult<Driver>>("Driver_GetPaginatedAsync", pageNumber, pageSize, search, includes)!;
            /// <summary>
            /// Sorting travels as a list of SerializableOrderCriterion; First and Last take only
            /// the criteria and includes.
            /// </summary>
            public Task<Driver?> Driver_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, String[] includes) => connection.InvokeAsync<Driver?>("Driver_GetFirstAsync", orderCriteria, includes)!;
            public Task<Driver?> Driver_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, String[] includes) => connection.InvokeAsync<Driver?>("Driver_GetLastAsync", orderCriteria, includes)!;
            /// <summary>
            /// Next and Previous also send currentId, the record to step from, ahead of the
            /// criteria and includes.
            /// </summary>
            public Task<Driver?> Driver_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, String[] includes) => connection.InvokeAsync<Driver?>("Driver_GetNextAsync", currentId, orderCriteria, includes)!;
            public Task<Driver?> Driver_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, String[] includes) => connection.InvokeAsync<Driver?>("Driver_GetPreviousAsync", currentId, orderCriteria, includes)!;
            /// <summary>
            /// Update returns a Guid like Add, while Delete returns the server's Boolean reply.
            /// </summary>
            public Task<Guid> Driver_AddAsync(Driver driver) => connection.InvokeAsync<Guid>("Driver_AddAsync", driver)!;
            public Task<Guid> Driver_UpdateAsync(Driver driver) => connection.InvokeAsync<Guid>("Driver_UpdateAsync", driver)!;
            public Task<Boolean> Driver_DeleteAsync(Driver driver) => connection.InvokeAsync<Boolean>("Driver_DeleteAsync", driver)!;
            /// <summary>
            /// SaveMany sends the whole list in one invocation and gets back a single
            /// SaveManyResult for the batch.
            /// </summary>
            public Task<SaveManyResult> Driver_SaveManyAsync(List<Driver> drivers) => connection.InvokeAsync<SaveManyResult>("Driver_SaveManyAsync", drivers)!;
            /// <summary>
            /// For grader types only listing, changes since a date and lookup by id are offered.
            /// </summary>
            public Task<List<EggGraderType>> EggGraderType_GetAllAsync(String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<EggGraderType>>("EggGraderType_GetAllAsync", includes, includeDeleted)!;
            public Task<List<EggGraderType>> EggGraderType_GetUpdatedSinceAsync(DateTime dateTime, String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<EggGraderType>>("EggGraderType_GetUpdatedSinceAsync", dateTime, includes, includeDeleted)!;
            public Task<EggGraderType?> EggGraderType_FindByIdAsync(Guid id, String[] includes) => connection.InvokeAsync<EggGraderType?>("EggGraderType_FindByIdAsync", id, includes)!;
            /// <summary>
            /// The production system mappings of graders support listing, lookup by id or grader,
            /// and add, update and delete.
            /// </summary>
            public Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetAllAsync(String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<EggGraderProductionSystemMapping>>("EggGraderProductionSystemMapping_GetAllAsync", includes, includeDeleted)!;
            public Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetUpdatedSinceAsync(DateTime dateTime, String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<EggGraderProductionSystemMapping>>("EggGraderProductionSystemMapping_GetUpdatedSinceAsync", dateTime, includes, includeDeleted)!;
            public Task<EggGraderProductionSystemMapping?> EggGraderProductionSystemMapping_FindByIdAsync(Guid id, String[] includes) => connection.InvokeAsync<EggGraderProductionSystemMapping?>("EggGraderProductionSystemMapping_FindByIdAsync", id, includes)!;
            /// <summary>
            /// The id sent here is a grader's id, even though the parameter is named just id.
            /// </summary>
            public Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetByEggGraderIdAsync(Guid id, String[] includes) => connection.InvokeAsync<List<EggGraderProductionSystemMapping>>("EggGraderProductionSystemMapping_GetByEggGraderIdAsync", id, includes)!;
            public Task<Guid> EggGraderProductionSystemMapping_AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping) => connection.InvokeAsync<Guid>("EggGraderProductionSystemMapping_AddAsync", eggGraderProductionSystemMapping)!;
            public Task<Guid> EggGraderProductionSystemMapping_UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping) => connection.InvokeAsync<Guid>("EggGraderProductionSystemMapping_UpdateAsync", eggGraderProductionSystemMapping)!;
            public Task<Boolean> EggGraderProductionSystemMapping_DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping) => connection.InvokeAsync<Boolean>("EggGraderProductionSystemMapping_DeleteAsync", eggGraderProductionSystemMapping)!;
            /// <summary>
            /// GetAll takes a nullable filter, while GetPaginated below requires one.
            /// </summary>
            public Task<List<EggGrader>> EggGrader_GetAllAsync(String search, EggGraderFilter? filter, String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<EggGrader>>("EggGrader_GetAllAsync", search, filter, includes, includeDeleted)!;
            public Task<List<EggGrader>> EggGrader_GetUpdatedSinceAsync(DateTime dateTime, String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<EggGrader>>("EggGrader_GetUpdatedSinceAsync", dateTime, includes, includeDeleted)!;
            public Task<PaginatedResult<EggGrader>> EggGrader_GetPaginatedAsync(Int32 pageNumber, Int32 pageSize, String? search, EggGraderFilter filter, String[] includes) => connection.InvokeAsync<PaginatedResult<EggGrader>>("EggGrader_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes)!;
            public Task<EggGrader?> EggGrader_FindByIdAsync(Guid id, String[] includes) => connection.InvokeAsync<EggGrader?>("EggGrader_FindByIdAsync", id, includes)!;
            public Task<EggGrader?> EggGrader_FindByCodeAsync(String code, String[] includes) => connection.InvokeAsync<EggGrader?>("EggGrader_FindByCodeAsync", code, includes)!;
            public Task<Guid> EggGrader_AddAsync(EggGrader eggGrader) => connection.InvokeAsync<Guid>("EggGrader_AddAsync", eggGrader)!;
            public Task<Guid> EggGrader_UpdateAsync(EggGrader eggGrader) => connection.InvokeAsync<Guid>("EggGrader_UpdateAsync", eggGrader)!;
            public Task<Boolean> EggGrader_DeleteAsync(EggGrader eggGrader) => connection.InvokeAsync<Boolean>("EggGrader_DeleteAsync", eggGrader)!;
            /// <summary>
            /// The only call here with no result value: the non-generic InvokeAsync completes once
            /// the server method returns and faults if it throws.
            /// </summary>
            public Task EggGrader_LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevel) => connection.InvokeAsync("EggGrader_LoadConsumableAsync", eggGraderId, eggGraderEquipmentId, stockLevel)!;
            /// <summary>
            /// Grader products are written through SaveAsync rather than separate Add and Update
            /// calls, with delete and batch save beside it.
            /// </summary>
            public Task<List<EggGraderProduct>> EggGraderProduct_GetAllAsync(String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<EggGraderProduct>>("EggGraderProduct_GetAllAsync", includes, includeDeleted)!;
            public Task<List<EggGraderProduct>> EggGraderProduct_GetByEggGraderIdAsync(Guid eggGraderId, String[] includes) => connection.InvokeAsync<List<EggGraderProduct>>("EggGraderProduct_GetByEggGraderIdAsync", eggGraderId, includes)!;
            public Task<Guid> EggGraderProduct_SaveAsync(EggGraderProduct eggGraderProduct) => connection.InvokeAsync<Guid>("EggGraderProduct_SaveAsync", eggGraderProduct)!;
            public Task<Boolean> EggGraderProduct_DeleteAsync(EggGraderProduct eggGraderProduct) => connection.InvokeAsync<Boolean>("EggGraderProduct_DeleteAsync", eggGraderProduct)!;
            public Task<SaveManyResult> EggGraderProduct_SaveManyAsync(List<EggGraderProduct> eggGraderProducts) => connection.InvokeAsync<SaveManyResult>("EggGraderProduct_SaveManyAsync", eggGraderProducts)!;
            /// <summary>
            /// Defects and grades offer only the full list, filtered by includeDeleted.
            /// </summary>
            public Task<List<EggDefect>> EggDefect_GetAllAsync(String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<EggDefect>>("EggDefect_GetAllAsync", includes, includeDeleted)!;
            public Task<List<EggGrade>> EggGrade_GetAllAsync(String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<EggGrade>>("EggGrade_GetAllAsync", includes, includeDeleted)!;
            /// <summary>
            /// Producer sites can be found by id or by code, and are listed, paged and browsed like
            /// drivers.
            /// </summary>
            public Task<EggProducerSite?> EggProducerSite_FindByIdAsync(Guid id, String[] includes) => connection.InvokeAsync<EggProducerSite?>("EggProducerSite_FindByIdAsync", id, includes)!;
            public Task<EggProducerSite?> EggProducerSite_FindByCodeAsync(String code, String[] includes) => connection.InvokeAsync<EggProducerSite?>("EggProducerSite_FindByCodeAsync", code, includes)!;
            public Task<List<EggProducerSite>> EggProducerSite_GetAllAsync(String search, EggProducerSiteFilter? filter, String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<EggProducerSite>>("EggProducerSite_GetAllAsync", search, filter, includes, includeDeleted)!;
            public Task<PaginatedResult<EggProducerSite>> EggProducerSite_GetPaginatedAsync(Int32 pageNumber, Int32 pageSize, String? search, EggProducerSiteFilter filter, String[] includes) => connection.InvokeAsync<PaginatedResult<EggProducerSite>>("EggProducerSite_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes)!;
            /// <summary>
            /// The only GetUpdatedSince call that also takes a filter, which is sent between the
            /// date and the includes.
            /// </summary>
            public Task<List<EggProducerSite>> EggProducerSite_GetUpdatedSinceAsync(DateTime dateTime, EggProducerSiteFilter filter, String[] includes, Boolean includeDeleted) => connection.InvokeAsync<List<EggProducerSite>>("EggProducerSite_GetUpdatedSinceAsync", dateTime, filter, includes, includeDeleted)!;
            public Task<EggProducerSite?> EggProducerSite_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, String[] includes) => connection.InvokeAsync<EggProducerSite?>("EggProducerSite_GetFirstAsync", orderCriteria, includes)!;
            public Task<EggProducerSite?> EggProducerSite_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, String[] includes) => connection.InvokeAsync<EggProducerSite?>("EggProducerSite_GetLastAsync", orderCriteria, includes)!;
            /// <summary>
            /// currentId goes first, matching the order of the server method's parameters.
            /// </summary>
            public Task<EggProducerSite?> EggProducerSite_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, String[] includes) => connection.InvokeAsync<EggProducerSite?>("EggProducerSite_GetNextAsync", currentId, orderCriteria, includes)!;
            public Task<EggProducerSite?> EggProducerSite_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, String[] includes) => connection.InvokeAsync<EggProducerSite?>("EggProducerSite_GetPreviousAsync", currentId, orderCriteria, includes)!;
        }
    }
}
