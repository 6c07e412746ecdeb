/*
 * Contract for documents. It serves lookups by id, production batch, barcode or related document,
 * filtered lists, counts and pages. It walks documents within one document type and series, and
 * supports incremental sync through last-update and updated-since queries. Writes cover saving,
 * syncing a batch and setting a status by code. Fulfilment queries take a list of order document
 * ids and answer per Guid.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Documents: lookups, lists, paging, navigation, saving, status changes and fulfilment.
/// </summary>
public interface IDocumentService
{
    Task<List<Document>> GetAllAsync(string? search = null, DocumentFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<int> GetCountAsync(DocumentFilter? filter = null, bool includeDeleted = false);
    Task<List<Document>> GetDocumentWithRelatedList(Guid id, string[]? includes = null);
    /// <summary>
    /// Takes a whole list of documents and returns no result.
    /// </summary>
    Task SyncManyAsync(List<Document> documents);
    Task<DateTime?> GetLastDateAsync(Guid? documentTypeId, Guid? seriesId);
    /// <summary>
    /// Shares the series and destination location scope with GetUpdatedSinceAsync, so a caller can
    /// compare the latest change time against a stored one before it fetches the changes.
    /// </summary>
    Task<DateTime?> GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false);
    Task<List<Document>> GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null, string[]? includes = null, bool includeDeleted = false);
    Task<Document?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<Document?> FindByProductionBatchIdAsync(Guid productionBatchId, string[]? includes = null);
    Task<Document?> FindByBarcodeAsync(string barcode, string[]? includes = null);
    Task<Document?> FindByRelatedDocumentIdAsync(Guid id, string[]? includes = null);
    Task<PaginatedResult<Document>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, DocumentFilter? filter = null, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Navigation needs a non-null document type id and series id, so first, last, next and
    /// previous stay within that pair.
    /// </summary>
    Task<Document?> GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
    Task<Document?> GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
    Task<Document?> GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
    Task<Document?> GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// The status is given by its code string, not by an entity or a Guid.
    /// </summary>
    Task SetDocumentStatusAsync(Guid documentId, string documentStatusCode);
    Task<Guid> SaveDocumentAsync(Document document);
    /// <summary>
    /// Moves the given handling units to a destination location within a series, and answers with a
    /// list of Guids.
    /// </summary>
    Task<List<Guid>> MoveHandlingUnitsAsync(Guid seriesId, Guid destinationLocationId, List<Guid> handlingUnitIds);
    /// <summary>
    /// The three fulfilment queries take the same list of order document ids and return
    /// dictionaries keyed by Guid, holding a quantity, a state code or a summary.
    /// </summary>
    Task<Dictionary<Guid, decimal>> GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds);
    Task<Dictionary<Guid, FulfillmentStateCode>> GetFulfilmentStatesAsync(List<Guid> orderDocumentIds);
    Task<Dictionary<Guid, FulfillmentSummary>> GetFulfilmentSummariesAsync(List<Guid> orderDocumentIds);
    /// <summary>
    /// Both filters are optional: a minimum promised delivery date and a list of egg production
    /// system ids.
    /// </summary>
    Task<List<OutstandingOrderDemandEntry>> GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate = null, List<Guid>? eggProductionSystemIds = null);
}
