/*
 * Exposes SignalR hub methods that clients call to read and change documents, document lines,
 * allocations, statuses, types, drivers, egg graders, grader products and related reference data,
 * plus the lookups for egg producer sites. Each method forwards its arguments to the matching
 * service field and awaits the result, so the hub adds no business rules of its own. Ordering
 * arrives as SerializableOrderCriterion lists and is turned into typed OrderCriterion<T> lists
 * before the service call. Writes for drivers, egg graders and egg grader products then send a
 * notification to the other connected clients without awaiting it. The document, document line and
 * mapping writes send none.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Microsoft.AspNetCore.SignalR;

namespace Server.Hubs
{
    /// <summary>
    /// SignalR hub implementing RPC methods for all services
    /// </summary>
    public partial class ApiHub : Hub<IApiHubClient>, IApiHub
    {
        #region IDocumentService RPC method calls

        /// <summary>
        /// Finds the document after currentId within one document type and series. The ?. makes a
        /// null criteria list reach the service as null, while an empty list becomes an empty typed
        /// list. Each entry is converted separately by ToOrderCriterion&lt;Document&gt; and the
        /// order is kept, so two criteria become two OrderCriterion&lt;Document&gt; in the same
        /// sequence.
        /// </summary>
        public async Task<Document?> Document_GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null) => await _documentService.GetNextAsync(documentTypeId, seriesId, currentId, serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Document>(soc)).ToList(), includes);
        /// <summary>
        /// Uses the same scoping by type and series and the same criteria conversion as
        /// Document_GetNextAsync, but asks the service for the document before currentId.
        /// </summary>
        public async Task<Document?> Document_GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null) => await _documentService.GetPreviousAsync(documentTypeId, seriesId, currentId, serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Document>(soc)).ToList(), includes);
        /// <summary>
        /// Together with the two methods below, this takes a batch of order document ids and
        /// returns a dictionary keyed by id. A client can fetch quantities, state codes or
        /// summaries for many orders in one round trip, and the service decides which ids appear as
        /// keys.
        /// </summary>
        public async Task<Dictionary<Guid, decimal>> Document_GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds) => await _documentService.GetFulfilledQuantitiesAsync(orderDocumentIds);
        public async Task<Dictionary<Guid, FulfillmentStateCode>> Document_GetFulfilmentStatesAsync(List<Guid> orderDocumentIds) => await _documentService.GetFulfilmentStatesAsync(orderDocumentIds);
        public async Task<Dictionary<Guid, FulfillmentSummary>> Document_GetFulfilmentSummariesAsync(List<Guid> orderDocumentIds) => await _documentService.GetFulfilmentSummariesAsync(orderDocumentIds);
        /// <summary>
        /// Both filters are optional and passed on as given. A null value means the hub adds no
        /// limit of its own on promised delivery date or production system.
        /// </summary>
        public async Task<List<OutstandingOrderDemandEntry>> Document_GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate = null, List<Guid>? eggProductionSystemIds = null) => await _documentService.GetOutstandingOrderDemandAsync(minPromisedDeliveryDate, eggProductionSystemIds);
        /// <summary>
        /// Moves the listed handling units to destinationLocationId under the given series and
        /// returns the service's list of ids. No client notification follows, unlike the driver and
        /// egg grader writes.
        /// </summary>
        public async Task<List<Guid>> Document_MoveHandlingUnitsAsync(Guid seriesId, Guid destinationLocationId, List<Guid> handlingUnitIds) => await _documentService.MoveHandlingUnitsAsync(seriesId, destinationLocationId, handlingUnitIds);
        public async Task<List<DocumentLine>> DocumentLine_GetByDocumentIdAsync(Guid documentId, string[]? includes = null) => await _documentLineService.GetByDocumentIdAsync(documentId, includes);
        /// <summary>
        /// The add and update for document lines return the service's id and, like the other
        /// document writes in this region, notify no other client.
        /// </summary>
        public async Task<Guid> DocumentLine_AddAsync(DocumentLine documentLine) => await _documentLineService.AddAsync(documentLine);
        public async Task<Guid> DocumentLine_UpdateAsync(DocumentLine documentLine) => await _documentLineService.UpdateAsync(documentLine);

        #endregion

        #region IDocumentLineAllocationService RPC method calls

        public async Task<List<DocumentLineAllocation>> DocumentLineAllocation_GetByDocumentLineIdAsync(Guid documentLineId, string[]? includes = null) => await _documentLineAllocationService.GetByDocumentLineIdAsync(documentLineId, includes);

        #endregion

        #region IDocumentStatusService RPC method calls

        public async Task<DocumentStatus?> DocumentStatus_FindByCodeAsync(string code, string[]? includes = null) => await _documentStatusService.FindByCodeAsync(code, includes);
        /// <summary>
        /// includeDeleted defaults to false. Clients that also need deleted statuses must ask for
        /// them explicitly, and the flag goes to the service unchanged.
        /// </summary>
        public async Task<List<DocumentStatus>> DocumentStatus_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _documentStatusService.GetAllAsync(includes, includeDeleted);

        #endregion

        #region IDocumentTypeService RPC method calls

        /// <summary>
        /// Search text and DocumentTypeFilter pass through unchanged. Null for either leaves that
        /// restriction to whatever the service does by default.
        /// </summary>
        public async Task<List<DocumentType>> DocumentType_GetAllAsync(string? search = null, DocumentTypeFilter? filter = null, string[]? includes = null, bool includeDeleted = false) => await _documentTypeService.GetAllAsync(search, filter, includes, includeDeleted);
        public async Task<List<DocumentType>> DocumentType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _documentTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

        #endregion

        #region IDocumentTypeDocumentStatusMappingService RPC method calls

        public async Task<DocumentTypeDocumentStatusMapping?> DocumentTypeDocumentStatusMapping_FindByIdAsync(Guid id, string[]? includes = null) => await _documentTypeDocumentStatusMappingService.FindByIdAsync(id, includes);
        public async Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _documentTypeDocumentStatusMappingService.GetAllAsync(includes, includeDeleted);
        /// <summary>
        /// Filters the mappings by one document type id. FindById, GetAll and GetUpdatedSince in
        /// this region take no type and cover every mapping.
        /// </summary>
        public async Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(Guid documentTypeId, string[]? includes = null) => await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(documentTypeId, includes);
        public async Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _documentTypeDocumentStatusMappingService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

        #endregion

        #region IDriverService RPC method calls

        public async Task<Driver?> Driver_FindByIdAsync(Guid id, string[]? includes = null) => await _driverService.FindByIdAsync(id, includes);
        public async Task<Driver?> Driver_FindByCodeAsync(string code, string[]? includes = null) => await _driverService.FindByCodeAsync(code, includes);
        public async Task<List<Driver>> Driver_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _driverService.GetAllAsync(includes, includeDeleted);
        public async Task<List<Driver>> Driver_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _driverService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        public async Task<PaginatedResult<Driver>> Driver_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null) => await _driverService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        /// <summary>
        /// The four navigation methods share one conversion: each SerializableOrderCriterion
        /// becomes an OrderCriterion&lt;Driver&gt;, and a null list stays null. GetNext and
        /// GetPrevious also pass currentId as the reference row.
        /// </summary>
        public async Task<Driver?> Driver_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null) => await _driverService.GetFirstAsync(serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Driver>(soc)).ToList(), includes);
        public async Task<Driver?> Driver_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null) => await _driverService.GetLastAsync(serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Driver>(soc)).ToList(), includes);
        public async Task<Driver?> Driver_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null) => await _driverService.GetNextAsync(currentId, serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Driver>(soc)).ToList(), includes);
        public async Task<Driver?> Driver_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null) => await _driverService.GetPreviousAsync(currentId, serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Driver>(soc)).ToList(), includes);
        /// <summary>
        /// The service call is awaited first, so a failed add throws to the caller and no
        /// Driver_Created is sent. The broadcast task is discarded rather than awaited, so the
        /// caller gets the new id without waiting for delivery. Clients.Others skips the calling
        /// connection, which already has the id from the return value.
        /// </summary>
        public async Task<Guid> Driver_AddAsync(Driver driver) { Guid result = await _driverService.AddAsync(driver); _ = Clients.Others.Driver_Created(result); return result; }
        public async Task<Guid> Driver_UpdateAsync(Driver driver) { Guid result = await _driverService.UpdateAsync(driver); _ = Clients.Others.Driver_Updated(result); return result; }
        /// <summary>
        /// Driver_Deleted is sent whatever bool the service returns. The Id must be set: the ! only
        /// silences the nullable warning. A null Id makes .Value throw InvalidOperationException
        /// after the service delete has already run, and no notification is sent.
        /// </summary>
        public async Task<bool> Driver_DeleteAsync(Driver driver) { bool result = await _driverService.DeleteAsync(driver); _ = Clients.Others.Driver_Deleted(driver.Id!.Value); return result; }
        /// <summary>
        /// Sends one batched Drivers_Changed message for the whole save instead of one per driver.
        /// It carries the created and updated id lists from the result, and the third argument,
        /// deleted ids, is an empty collection expression.
        /// </summary>
        public async Task<SaveManyResult> Driver_SaveManyAsync(List<Driver> drivers) 
        { 
            SaveManyResult result = await _driverService.SaveManyAsync(drivers);
            _ = Clients.Others.Drivers_Changed(result.CreatedIds, result.UpdatedIds, []);
            return result; 
        }

        #endregion

        #region IEggDefectService RPC method calls

        public async Task<List<EggDefect>> EggDefect_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _eggDefectService.GetAllAsync(includes, includeDeleted);

        #endregion

        #region IEggGraderTypeService RPC method calls

        public async Task<List<EggGraderType>> EggGraderType_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _eggGraderTypeService.GetAllAsync(includes, includeDeleted);
        public async Task<List<EggGraderType>> EggGraderType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _eggGraderTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        public async Task<EggGraderType?> EggGraderType_FindByIdAsync(Guid id, string[]? includes = null) => await _eggGraderTypeService.FindByIdAsync(id, includes);

        #endregion

        #region IEggGraderProductionSystemMappingService RPC method calls

        public async Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _eggGraderProductionSystemMappingService.GetAllAsync(includes, includeDeleted);
        public async Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _eggGraderProductionSystemMappingService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        public async Task<EggGraderProductionSystemMapping?> EggGraderProductionSystemMapping_FindByIdAsync(Guid id, string[]? includes = null) => await _eggGraderProductionSystemMappingService.FindByIdAsync(id, includes);
        public async Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null) => await _eggGraderProductionSystemMappingService.GetByEggGraderIdAsync(eggGraderId, includes);
        /// <summary>
        /// Mapping add, update and delete return the service's value directly and broadcast
        /// nothing. Other clients learn of these changes only through their own reads, such as
        /// GetUpdatedSince.
        /// </summary>
        public async Task<Guid> EggGraderProductionSystemMapping_AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping) => await _eggGraderProductionSystemMappingService.AddAsync(eggGraderProductionSystemMapping);
        public async Task<Guid> EggGraderProductionSystemMapping_UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping) => await _eggGraderProductionSystemMappingService.UpdateAsync(eggGraderProductionSystemMapping);
        public async Task<bool> EggGraderProductionSystemMapping_DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping) => await _eggGraderProductionSystemMappingService.DeleteAsync(eggGraderProductionSystemMapping);

        #endregion

        #region IEggGraderService RPC method calls

        /// <summary>
        /// Search, EggGraderFilter, includes and includeDeleted go to the service in the same order
        /// they are declared. GetPaginatedAsync below takes the same search and filter but no
        /// includeDeleted.
        /// </summary>
        public async Task<List<EggGrader>> EggGrader_GetAllAsync(string? search = null, EggGraderFilter? filter = null, string[]? includes = null, bool includeDeleted = false) => await _eggGraderService.GetAllAsync(search, filter, includes, includeDeleted);
        public async Task<List<EggGrader>> EggGrader_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _eggGraderService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        public async Task<PaginatedResult<EggGrader>> EggGrader_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggGraderFilter? filter = null, string[]? includes = null) => await _eggGraderService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
        public async Task<EggGrader?> EggGrader_FindByIdAsync(Guid id, string[]? includes = null) => await _eggGraderService.FindByIdAsync(id, includes);
        public async Task<EggGrader?> EggGrader_FindByCodeAsync(string code, string[]? includes = null) => await _eggGraderService.FindByCodeAsync(code, includes);
        /// <summary>
        /// Follows the same order as the driver writes: EggGrader_Created goes out only after the
        /// service has returned the id, and the broadcast is not awaited.
        /// </summary>
        public async Task<Guid> EggGrader_AddAsync(EggGrader eggGrader) { Guid result = await _eggGraderService.AddAsync(eggGrader); _ = Clients.Others.EggGrader_Created(result); return result; }
        public async Task<Guid> EggGrader_UpdateAsync(EggGrader eggGrader) { Guid result = await _eggGraderService.UpdateAsync(eggGrader); _ = Clients.Others.EggGrader_Updated(result); return result; }
        /// <summary>
        /// Sends EggGrader_Deleted whatever the bool result is. As with drivers, a null Id throws
        /// at .Value after the service delete.
        /// </summary>
        public async Task<bool> EggGrader_DeleteAsync(EggGrader eggGrader) { bool result = await _eggGraderService.DeleteAsync(eggGrader); _ = Clients.Others.EggGrader_Deleted(eggGrader.Id!.Value); return result; }
        /// <summary>
        /// After the service loads the consumable from stockLevel onto the given equipment, other
        /// clients get EggGrader_Updated with the eggGraderId argument rather than a service
        /// result. The final return has no effect in this Task-returning async method.
        /// </summary>
        public async Task EggGrader_LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevel) { await _eggGraderService.LoadConsumableAsync(eggGraderId, eggGraderEquipmentId, stockLevel); _ = Clients.Others.EggGrader_Updated(eggGraderId); return; }

        #endregion

        #region IEggGraderProductService RPC method calls

        public async Task<List<EggGraderProduct>> EggGraderProduct_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _eggGraderProductService.GetAllAsync(includes, includeDeleted);
        public async Task<List<EggGraderProduct>> EggGraderProduct_GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null) => await _eggGraderProductService.GetByEggGraderIdAsync(eggGraderId, includes);
        public async Task<Guid> EggGraderProduct_SaveAsync(EggGraderProduct eggGraderProduct) 
        { 
            // isNew is read before SaveAsync, so the Created/Updated choice reflects the entity as
            // the client sent it, whatever the save then does to the object. A product with a null
            // Id raises EggGraderProduct_Created(result), and one with an Id raises
            // EggGraderProduct_Updated(result).
            bool isNew = !eggGraderProduct.Id.HasValue;
            Guid result = await _eggGraderProductService.SaveAsync(eggGraderProduct); 
            if (isNew)
                _ = Clients.Others.EggGraderProduct_Created(result);
            else
                _ = Clients.Others.EggGraderProduct_Updated(result);
            return result; 
        }
        /// <summary>
        /// Has the same precondition as the other deletes: Id must have a value, or .Value throws
        /// after the service delete has run.
        /// </summary>
        public async Task<bool> EggGraderProduct_DeleteAsync(EggGraderProduct eggGraderProduct) { bool result = await _eggGraderProductService.DeleteAsync(eggGraderProduct); _ = Clients.Others.EggGraderProduct_Deleted(eggGraderProduct.Id!.Value); return result; }
        public async Task<SaveManyResult> EggGraderProduct_SaveManyAsync(List<EggGraderProduct> eggGraderProducts) 
        { 
            SaveManyResult result = await _eggGraderProductService.SaveManyAsync(eggGraderProducts);
            // Sends one message per id, unlike the batched Drivers_Changed. Saving 2 new and 3
            // existing products sends 2 Created messages and then 3 Updated messages, 5 in all,
            // each fire-and-forget.
            foreach (var id in result.CreatedIds) _ = Clients.Others.EggGraderProduct_Created(id);
            foreach (var id in result.UpdatedIds) _ = Clients.Others.EggGraderProduct_Updated(id);
            return result; 
        }

        #endregion

        #region IEggGradeService RPC method calls

        public async Task<List<EggGrade>> EggGrade_GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _eggGradeService.GetAllAsync(includes, includeDeleted);

        #endregion

        #region IEggProducerSiteService RPC method calls

        public async Task<EggProducerSite?> EggProducerSite_FindByIdAsync(Guid id, string[]? includes = null) => await _eggProducerSiteService.FindByIdAsync(id, includes);
        public async Task<EggProducerSite?> EggProducerSite_FindByCodeAsync(string code, string[]? includes = null) => await _eggProducerSiteService.FindByCodeAsync(code, includes);
        /// <summary>
        /// The rest of the EggProducerSite methods, including paging, navigation and writes,
        /// continue in the EggProducerSiteToHandlingUnit part of ApiHub.
        /// </summary>
        public async Task<List<EggProducerSite>> EggProducerSite_GetAllAsync(string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false) => await _eggProducerSiteService.GetAllAsync(search, filter, includes, includeDeleted);

        #endregion
    }
}
