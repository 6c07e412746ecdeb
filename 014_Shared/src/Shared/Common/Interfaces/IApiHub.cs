/*
 * Declares the operations a client calls on the server through one hub interface, written as many
 * partial blocks that each group one area under an Area_Operation method name. The compiler merges
 * every block in this namespace into a single IApiHub, so an implementation must supply each
 * member of each block, and the TypeShape attribute on the first block covers the merged
 * interface. Most entity groups repeat one pattern: nullable lookups by id, code or barcode,
 * filtered lists, pages, ordered navigation, and writes returning a Guid or bool. Incremental sync
 * pairs a last-updated timestamp with a GetUpdatedSince call.
 */
using Microsoft.Extensions.Logging;
using PolyType;
using Shared.Common.Common;
using Shared.Common.Diagnostics.PerfTrace;
using Shared.Common.Dtos;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces
{
  /// <summary>
  /// The hub's methods are part of its shape (IncludeMethods), as in the generator output the project shipped with.
  /// </summary>
  [TypeShape(IncludeMethods = MethodShapeFlags.PublicInstance)]
  public partial interface IApiHub
  {
    /// <summary>
    /// Sends a signal to clear all server memory cache
    /// </summary>
    Task Cache_ClearServerCacheAsync();
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// The instance id and the server version are plain reads. Release_CheckForServerUpdatesAsync
    /// returns a SemanticVersionDto, which is the same type Release_ApplyServerUpdateAsync takes,
    /// so a caller can check for an update and pass the returned version straight on to apply it.
    /// </summary>
    Task<Guid> Release_GetInstanceIdAsync();
    Task<SemanticVersionDto> Release_GetServerVersionAsync();
    Task<SemanticVersionDto> Release_CheckForServerUpdatesAsync();

    /// <summary>
    /// Applying reports its outcome only through a bool, so no version or error detail comes back
    /// from this call.
    /// </summary>
    Task<bool> Release_ApplyServerUpdateAsync(SemanticVersionDto version);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Returns terminal Guids, the same kind of value that the DocumentLease and PrintServer
    /// methods take as terminalId.
    /// </summary>
    Task<List<Guid>> Hub_GetConnectedTerminalIdsAsync();
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Password and PIN sign-in return the same AuthLoginResult, so both paths are handled through
    /// one result type. These two names carry no Async suffix although they return Task, unlike
    /// most members here. The name is part of the generated method shape, so renaming one changes
    /// that shape.
    /// </summary>
    Task<AuthLoginResult> Auth_Login(string username, string password);
    Task<AuthLoginResult> Auth_LoginWithPinCode(string pinCode);
  }
}
namespace Shared.Common.Interfaces
{
	public partial interface IApiHub
	{
    /// <summary>
    /// The defaults written in this interface (null, false) are applied by the compiler only when a
    /// call is made through an IApiHub reference. A call through the implementing class uses that
    /// class's own defaults, which may differ. The includes array holds plain strings, so the
    /// compiler does not check the names in it against the entity's properties.
    /// </summary>
    Task<BOM?> BOM_FindByIdAsync(Guid id, string[]? includes = null);
    /// <summary>
    /// includeDeleted defaults to false here and in the other GetAll and GetUpdatedSince methods,
    /// so a caller that wants deleted records must pass true explicitly.
    /// </summary>
    Task<List<BOM>> BOM_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// The list return allows several BOMs for one product id, and an empty list when none match.
    /// </summary>
    Task<List<BOM>> BOM_GetByProductIdAsync(Guid productId, string[]? includes = null);

    /// <summary>
    /// Add and Update each return a Guid, while Delete takes the whole BOM object rather than an id
    /// and answers with a bool. Most entity groups below use this same write shape.
    /// </summary>
    Task<Guid> BOM_AddAsync(BOM bom);

    Task<Guid> BOM_UpdateAsync(BOM bom);

    Task<bool> BOM_DeleteAsync(BOM bom);
	}
}
namespace Shared.Common.Interfaces
{
	public partial interface IApiHub
	{
    /// <summary>
    /// A carrier can be found by id, by code or by VAT number. Each lookup returns Carrier?, so the
    /// caller must check for null before using the result.
    /// </summary>
    Task<Carrier?> Carrier_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Carrier?> Carrier_FindByCodeAsync(string code, string[]? includes = null);
    Task<Carrier?> Carrier_FindByVatNumberAsync(string vatNumber, string[]? includes = null);
    /// <summary>
    /// Free-text search and the typed CarrierFilter are separate optional arguments, and either one
    /// can be passed without the other.
    /// </summary>
    Task<List<Carrier>> Carrier_GetAllAsync(string? search = null, CarrierFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// In this method the ordering list is named serializableOrderCriterion, not orderCriteria as
    /// in the Customer and Document pages, so a named argument must use this spelling.
    /// </summary>
    Task<PaginatedResult<Carrier>> Carrier_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CarrierFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null);
    /// <summary>
    /// GetFirst and GetLast take only an ordering. GetNext and GetPrevious also take currentId, the
    /// record to step from. Each call receives its ordering afresh and nothing in the signatures
    /// keeps it between calls, so a browse sequence needs the same orderCriteria on every step to
    /// stay consistent.
    /// </summary>
    Task<Carrier?> Carrier_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Carrier?> Carrier_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Carrier?> Carrier_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Carrier?> Carrier_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    Task<Guid> Carrier_AddAsync(Carrier carrier);

    Task<Guid> Carrier_UpdateAsync(Carrier carrier);

    Task<bool> Carrier_DeleteAsync(Carrier carrier);
	}
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Company_GetAsync takes no id and returns Company?, and the group offers only a read and an
    /// update, so the contract treats the company as one record.
    /// </summary>
    Task<Company?> Company_GetAsync();

    Task<Guid> Company_UpdateAsync(Company company);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Looks a country up by its ISO 3166-1 alpha-2 code, a two-letter string. Customer.CountryId
    /// and Customer.Country refer to records of this type.
    /// </summary>
    Task<Country?> Country_FindByIso2Async(string iso2, string[]? includes = null);
    Task<List<Country>> Country_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
	public partial interface IApiHub
	{
    /// <summary>
    /// These calls exchange the Customer type whose fields and Country and CustomerAddresses
    /// navigations are declared in Customer.cs.
    /// </summary>
    Task<Customer?> Customer_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Customer?> Customer_FindByCodeAsync(string code, string[]? includes = null);
    Task<Customer?> Customer_FindByVatNumberAsync(string vatNumber, string[]? includes = null);
    Task<List<Customer>> Customer_GetAllAsync(string? search = null, CustomerFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// pageNumber and pageSize are required ints with no defaults, and the result is a
    /// PaginatedResult&lt;Customer&gt; rather than a plain list.
    /// </summary>
    Task<PaginatedResult<Customer>> Customer_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CustomerFilter? filter = null, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Customer?> Customer_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Customer?> Customer_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Customer?> Customer_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Customer?> Customer_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    /// <summary>
    /// Customer writes are split into Add and Update, each returning a Guid, unlike groups such as
    /// Supplier that expose a single Save.
    /// </summary>
    Task<Guid> Customer_AddAsync(Customer customer);

    Task<Guid> Customer_UpdateAsync(Customer customer);

    Task<bool> Customer_DeleteAsync(Customer customer);

    /// <summary>
    /// Saves all customers in one operation
    /// </summary>
    /// <param name="customers"></param>
    /// <returns></returns>
    Task<SaveManyResult> Customer_SaveManyAsync(List<Customer> customers);
	}
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Logs a PerfTrace result
    /// </summary>
    /// <param name="perfTraceResult"></param>
    /// <returns></returns>
    Task Diagnostics_LogPerfTraceAsync(PerfTraceResult perfTraceResult);

    /// <summary>
    /// Sends a log to the server logger
    /// </summary>
    /// <param name="logLevel"></param>
    /// <param name="exception"></param>
    /// <param name="message"></param>
    /// <returns></returns>
    Task Diagnostics_LogAsync(LogLevel logLevel, ExceptionDto? exception, string message);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Lease reads come in two forms: all active leases at once, or the lease of one document by
    /// its id. The single lookup is nullable, so a document with no lease must be handled.
    /// </summary>
    Task<List<DocumentLease>> DocumentLease_GetActiveAsync();

    Task<DocumentLease?> DocumentLease_FindByDocumentIdAsync(Guid documentId);

    /// <summary>
    /// Acquire, renew and force-acquire all return DocumentLease?, so any of them may hand back no
    /// lease, and the caller must check the result before treating the document as held. Acquire
    /// names its first argument id, while ForceAcquire names the matching one documentId, which
    /// matters to callers that use named arguments.
    /// </summary>
    Task<DocumentLease?> DocumentLease_AcquireAsync(Guid id, Guid terminalId, TimeSpan ttl);

    /// <summary>
    /// Renew and release take the DocumentLease object itself rather than an id, so a caller must
    /// keep the instance returned by acquire or by a lookup. ttl has to be passed again on every
    /// renewal because the signature requires it.
    /// </summary>
    Task<DocumentLease?> DocumentLease_RenewAsync(DocumentLease documentLease, TimeSpan ttl);

    /// <summary>
    /// Release reports only a bool, so no reason comes back when a release does not go through.
    /// </summary>
    Task<bool> DocumentLease_ReleaseAsync(DocumentLease documentLease);

    /// <summary>
    /// Takes the same three arguments as acquire, under a separate method name.
    /// </summary>
    Task<DocumentLease?> DocumentLease_ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl);
  }
}
namespace Shared.Common.Interfaces
{
	public partial interface IApiHub
	{
    /// <summary>
    /// Search text, DocumentFilter, includes and includeDeleted are independent optional arguments;
    /// passing none of them lists documents without filtering by these arguments.
    /// </summary>
    Task<List<Document>> Document_GetAllAsync(string? search = null, DocumentFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    
    /// <summary>
    /// Gets the count of documents
    /// </summary>
    /// <param name="filter"></param>
    /// <param name="includeDeleted"></param>
    /// <returns></returns>
    Task<int> Document_GetCountAsync(DocumentFilter? filter = null, bool includeDeleted = false);

    /// <summary>
    /// Takes one document id but returns a list of Document rather than a single nullable result.
    /// Like the Auth methods, its name has no Async suffix.
    /// </summary>
    Task<List<Document>> Document_GetDocumentWithRelatedList(Guid id, string[]? includes = null);
    /// <summary>
    /// Returns plain Task, unlike the SaveMany methods, so no per-item ids come back; a failure can
    /// surface only as a faulted task.
    /// </summary>
    Task Document_SyncManyAsync(List<Document> documents);
    /// <summary>
    /// Both ids are nullable but have no defaults, so every call must pass them positionally, even
    /// when passing null.
    /// </summary>
    Task<DateTime?> Document_GetLastDateAsync(Guid? documentTypeId, Guid? seriesId);
    /// <summary>
    /// Accepts the same seriesId and destinationLocationId scoping as
    /// Document_GetUpdatedSinceAsync, so the two can be paired: read the last timestamp, then ask
    /// for documents updated since it. The result is DateTime?, and the null case must be resolved
    /// first because GetUpdatedSince takes a non-nullable DateTime.
    /// </summary>
    Task<DateTime?> Document_GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false);

    /// <summary>
    /// seriesId is nullable but has no default, so each call must supply it, while
    /// destinationLocationId, includes and includeDeleted can be omitted.
    /// </summary>
    Task<List<Document>> Document_GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null, string[]? includes = null, bool includeDeleted = false);

    Task<Document?> Document_FindByIdAsync(Guid documentId, string[]? includes = null);

    /// <summary>
    /// Looks a document up by production batch, the same batch Guid that the ProductionRun batch
    /// methods take.
    /// </summary>
    Task<Document?> Document_FindByProductionBatchIdAsync(Guid productionBatchId, string[]? includes = null);
    /// <summary>
    /// Barcode lookup takes a string and, like the other single lookups, returns Document?.
    /// </summary>
    Task<Document?> Document_FindByBarcodeAsync(string barcode, string[]? includes = null);

    Task<Document?> Document_FindByRelatedDocumentIdAsync(Guid id, string[]? includes = null);

    /// <summary>
    /// Paged listing takes the same search and filter arguments as Document_GetAllAsync, plus
    /// required pageNumber and pageSize and an optional ordering.
    /// </summary>
    Task<PaginatedResult<Document>> Document_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, DocumentFilter? filter = null, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Unlike navigation in the other groups, document navigation is scoped: each call needs a
    /// non-nullable documentTypeId and seriesId. Stepping through documents therefore needs the
    /// same type, series and ordering on every call.
    /// </summary>
    Task<Document?> Document_GetFirstAsync(Guid documentTypeId, Guid seriesId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Document?> Document_GetLastAsync(Guid documentTypeId, Guid seriesId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Next and Previous add currentId after the type and series ids, so the three Guids must be
    /// passed in this order.
    /// </summary>
    Task<Document?> Document_GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Document?> Document_GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    /// <summary>
    /// Sets the status of the document
    /// </summary>
    /// <param name="documentId"></param>
    /// <param name="documentStatusCode"></param>
    /// <returns></returns>
    Task Document_SetDocumentStatusAsync(Guid documentId, string documentStatusCode);

    /// <summary>
    /// Saving a whole document returns a Guid, while status changes go through
    /// Document_SetDocumentStatusAsync using a string code.
    /// </summary>
    Task<Guid> Document_SaveDocumentAsync(Document document);

    /// <summary>
    /// Moves one or more handling units to a new location,
    /// as part of a document of the relevant type, and relative
    /// to the supplied series.
    /// If the series does not allow overreceiving, and
    /// the move results in an over-receive, the operation is aborted.
    /// The operation is “best effort”, that is if one of the supplied
    /// handling units cannot be moved (because it doesnt exist or
    /// something else), it is skipped; the rest of the handling units
    /// are still moved, and a document generated for the moved handling units.
    /// The return value is all of the input handling units that
    /// were actually moved
    /// </summary>
    /// <param name="seriesId">Series being transacted</param>
    /// <param name="destinationLocationId">Destination location</param>
    /// <param name="handlingUnitIds">List of handling units to move</param>
    /// <returns></returns>
    Task<List<Guid>> Document_MoveHandlingUnitsAsync(Guid seriesId, Guid destinationLocationId,
      List<Guid> handlingUnitIds);

    /// <summary>
    /// Loads the fulfilled quantities of the supplied order documents
    /// </summary>
    /// <param name="orderDocumentIds">Ids of the documents</param>
    /// <returns>A mapping of the document ids to the fulfilled quantity per document</returns>
    Task<Dictionary<Guid, decimal>> Document_GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds);
    /// <summary>
    /// Both maps are keyed by document Guid for the order documents passed in. Nothing in the
    /// signatures promises a key for every requested id, so lookups should tolerate a missing key.
    /// The method names spell Fulfilment while the value types spell Fulfillment, which matters
    /// when searching the code.
    /// </summary>
    Task<Dictionary<Guid, FulfillmentStateCode>> Document_GetFulfilmentStatesAsync(List<Guid> orderDocumentIds);
    Task<Dictionary<Guid, FulfillmentSummary>> Document_GetFulfilmentSummariesAsync(List<Guid> orderDocumentIds);
    /// <summary>
    /// Both filters are optional; eggProductionSystemIds holds EggProductionSystem Guids of the
    /// kind that EggProductionSystem_GetAllAsync returns.
    /// </summary>
    Task<List<OutstandingOrderDemandEntry>> Document_GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate = null, List<Guid>? eggProductionSystemIds = null);
  }
}
namespace Shared.Common.Interfaces
{
	public partial interface IApiHub
	{
    /// <summary>
    /// Lines are read per document and then added or updated one at a time; the parameter is named
    /// document although its type is DocumentLine.
    /// </summary>
    Task<List<DocumentLine>> DocumentLine_GetByDocumentIdAsync(Guid documentId, string[]? includes = null);
    Task<Guid> DocumentLine_AddAsync(DocumentLine document);
    Task<Guid> DocumentLine_UpdateAsync(DocumentLine document);

    /// <summary>
    /// Allocations are read per document line Guid and come back as a list.
    /// </summary>
    Task<List<DocumentLineAllocation>> DocumentLineAllocation_GetByDocumentLineIdAsync(Guid documentLineId, string[]? includes = null);
	}
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Document types can be listed with search and filter, or fetched incrementally by a DateTime
    /// for sync.
    /// </summary>
    Task<List<DocumentType>> DocumentType_GetAllAsync(string? search = null, DocumentTypeFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<DocumentType>> DocumentType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Statuses are read only as a list here, while Document_SetDocumentStatusAsync takes a status
    /// code string rather than a DocumentStatus or Guid.
    /// </summary>
    Task<List<DocumentStatus>> DocumentStatus_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Mappings between document types and statuses can be read by id, in full, by document type,
    /// or incrementally since a DateTime.
    /// </summary>
    Task<DocumentTypeDocumentStatusMapping?> DocumentTypeDocumentStatusMapping_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(Guid documentTypeId, string[]? includes = null);
    Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Drivers follow the full entity pattern, with code lookup, incremental sync, paging,
    /// navigation and add, update and delete.
    /// </summary>
    Task<Driver?> Driver_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Driver?> Driver_FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Driver>> Driver_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<Driver>> Driver_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Driver paging takes search text but no typed filter, unlike the Customer and Carrier pages.
    /// </summary>
    Task<PaginatedResult<Driver>> Driver_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<Driver?> Driver_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Driver?> Driver_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Driver?> Driver_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Driver?> Driver_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    Task<Guid> Driver_AddAsync(Driver driver);

    Task<Guid> Driver_UpdateAsync(Driver driver);

    Task<bool> Driver_DeleteAsync(Driver driver);

    /// <summary>
    /// Saves all drivers in one operation
    /// </summary>
    /// <param name="drivers"></param>
    /// <returns></returns>
    Task<SaveManyResult> Driver_SaveManyAsync(List<Driver> drivers);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
	{
    /// <summary>
    /// Egg grader types are read-only through this interface: full list, changes since a DateTime,
    /// or a single nullable lookup.
    /// </summary>
    Task<List<EggGraderType>> EggGraderType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggGraderType>> EggGraderType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<EggGraderType?> EggGraderType_FindByIdAsync(Guid id, string[]? includes = null);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<EggGraderProductionSystemMapping?> EggGraderProductionSystemMapping_FindByIdAsync(Guid id, string[]? includes = null);
    /// <summary>
    /// The argument of GetByEggGraderIdAsync is named id but filters by egg grader; callers using
    /// named arguments must write id.
    /// </summary>
    Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetByEggGraderIdAsync(Guid id, string[]? includes = null);

    Task<Guid> EggGraderProductionSystemMapping_AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
    Task<Guid> EggGraderProductionSystemMapping_UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
    Task<bool> EggGraderProductionSystemMapping_DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Egg graders can be listed with search and EggGraderFilter, fetched incrementally, paged with
    /// the same filter, or found by id or code.
    /// </summary>
    Task<List<EggGrader>> EggGrader_GetAllAsync(string? search = null, EggGraderFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<EggGrader>> EggGrader_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<EggGrader>> EggGrader_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggGraderFilter? filter = null, string[]? includes = null);
    Task<EggGrader?> EggGrader_FindByIdAsync(Guid id, string[]? includes = null);
    Task<EggGrader?> EggGrader_FindByCodeAsync(string code, string[]? includes = null);

    Task<Guid> EggGrader_AddAsync(EggGrader eggGrader);

    Task<Guid> EggGrader_UpdateAsync(EggGrader eggGrader);

    Task<bool> EggGrader_DeleteAsync(EggGrader eggGrader);

    /// <summary>
    /// Takes the egg grader, a piece of its equipment and a StockLevelReference, the same reference
    /// type that the ProductionRun replenishment calls use, and returns plain Task with no result.
    /// </summary>
    Task EggGrader_LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevel);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    Task<List<EggGraderProduct>> EggGraderProduct_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggGraderProduct>> EggGraderProduct_GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null);

    /// <summary>
    /// A single Save handles egg grader products instead of separate Add and Update, and Delete
    /// takes the object and returns a bool.
    /// </summary>
    Task<Guid> EggGraderProduct_SaveAsync(EggGraderProduct eggGraderProduct);

    Task<bool> EggGraderProduct_DeleteAsync(EggGraderProduct eggGraderProduct);

    /// <summary>
    /// SaveManyResult carries CreatedIds and UpdatedIds, set through its record constructor, plus a
    /// settable Succeeded flag and an Errors list of object. Only the created and updated ids come
    /// back as Guids, so a caller that needs to know what failed must read Errors.
    /// </summary>
    Task<SaveManyResult> EggGraderProduct_SaveManyAsync(List<EggGraderProduct> eggGraderProducts);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Egg defects and grades are exposed only as full lists, with includes and includeDeleted.
    /// </summary>
    Task<List<EggDefect>> EggDefect_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
	{
    Task<List<EggGrade>> EggGrade_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
	}
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Producer sites can be found by id or code, or listed with search and EggProducerSiteFilter;
    /// both single lookups are nullable.
    /// </summary>
    Task<EggProducerSite?> EggProducerSite_FindByIdAsync(Guid id, string[]? includes = null);
    Task<EggProducerSite?> EggProducerSite_FindByCodeAsync(string code, string[]? includes = null);
    Task<List<EggProducerSite>> EggProducerSite_GetAllAsync(string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    ///     Asynchronous call to retrieve a page of <see cref="EggProducerSite" /> objects. The result includes a list of
    ///     <see cref="EggProducerSite" />, the current page, page size, total count, and total pages.
    /// </summary>
    Task<PaginatedResult<EggProducerSite>> EggProducerSite_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null);
    /// <summary>
    ///     Asynchronous call to retrieve a list of <see cref="EggProducerSite" /> objects that were added or updated since
    ///     the specified <paramref name="dateTime" />.
    /// </summary>
    Task<List<EggProducerSite>> EggProducerSite_GetUpdatedSinceAsync(DateTime dateTime, EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    ///     Asynchronous call to retrieve the <see cref="EggProducerSite" /> object that is first in the order given by the
    ///     provided <paramref name="orderCriteria" />.
    /// </summary>
    Task<EggProducerSite?> EggProducerSite_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    ///     Asynchronous call to retrieve the <see cref="EggProducerSite" /> object that is last in the order given by the
    ///     provided <paramref name="orderCriteria" />.
    /// </summary>
    Task<EggProducerSite?> EggProducerSite_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Next and Previous step from currentId under the given ordering, matching the First and Last
    /// calls documented above.
    /// </summary>
    Task<EggProducerSite?> EggProducerSite_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<EggProducerSite?> EggProducerSite_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    /// <summary>
    /// This group offers Add, Update and also Save, each returning a Guid, so all three write paths
    /// stay in the contract.
    /// </summary>
    Task<Guid> EggProducerSite_AddAsync(EggProducerSite eggProducerSite);

    Task<Guid> EggProducerSite_UpdateAsync(EggProducerSite eggProducerSite);

    Task<Guid> EggProducerSite_SaveAsync(EggProducerSite eggProducerSite);

    Task<bool> EggProducerSite_DeleteAsync(EggProducerSite eggProducerSite);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Production systems are read-only here, either in full or as changes since a DateTime.
    /// </summary>
    Task<List<EggProductionSystem>> EggProductionSystem_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggProductionSystem>> EggProductionSystem_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Egg sizes have lookups, paging and navigation, but their only write is Save.
    /// </summary>
    Task<EggSize?> EggSize_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<EggSize>> EggSize_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<EggSize>> EggSize_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<List<EggSize>> EggSize_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<EggSize?> EggSize_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<EggSize?> EggSize_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<EggSize?> EggSize_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<EggSize?> EggSize_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    Task<Guid> EggSize_SaveAsync(EggSize eggSize);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Employees can be found by id or code and follow the common sync, paging and navigation
    /// pattern.
    /// </summary>
    Task<Employee?> Employee_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Employee?> Employee_FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Employee>> Employee_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<List<Employee>> Employee_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Paging takes search text but no typed filter, like the Driver page.
    /// </summary>
    Task<PaginatedResult<Employee>> Employee_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<Employee?> Employee_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Employee?> Employee_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Employee?> Employee_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Employee?> Employee_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    /// <summary>
    /// Writes come as Add, Update and Delete, plus a SaveMany that returns SaveManyResult.
    /// </summary>
    Task<Guid> Employee_AddAsync(Employee employee);

    Task<Guid> Employee_UpdateAsync(Employee employee);

    Task<bool> Employee_DeleteAsync(Employee employee);

    /// <summary>
    /// Saves all employee in one operation
    /// </summary>
    Task<SaveManyResult> Employee_SaveManyAsync(List<Employee> employee);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Maps each handling unit Guid to another Guid. As with the fulfilment maps, nothing here
    /// promises an entry for every id passed in.
    /// </summary>
    Task<Dictionary<Guid, Guid>> HandlingUnit_GetOriginDocumentMapAsync(List<Guid> handlingUnitIds);

    /// <summary>
    /// Lookup by Guid; HandlingUnit_FindByLabelCodeAsync offers the string-code alternative.
    /// </summary>
    Task<HandlingUnit?> HandlingUnit_FindByIdAsync(Guid handlingUnitId, string[]? includes = null);
    
    /// <summary>
    /// Finds the HandlingUnit by the LPN Label Code
    /// </summary>
    /// <param name="labelCode"></param>
    /// <param name="includes"></param>
    /// <returns></returns>
    Task<HandlingUnit?> HandlingUnit_FindByLabelCodeAsync(string labelCode, string[]? includes = null);

    /// <summary>
    /// Listing takes search text, HandlingUnitFilter, includes and includeDeleted as independent
    /// optional arguments.
    /// </summary>
    Task<List<HandlingUnit>> HandlingUnit_GetAllAsync(string? search = null, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    
    /// <summary>
    /// Gets the last updated date for handling units matching the filter
    /// </summary>
    /// <param name="filter"></param>
    /// <param name="includeDeleted"></param>
    /// <returns></returns>
    Task<DateTime?> HandlingUnit_GetLastUpdatedAtAsync(HandlingUnitFilter? filter = null, bool includeDeleted = false);

    /// <summary>
    /// Takes the same HandlingUnitFilter as HandlingUnit_GetLastUpdatedAtAsync, so sync can read
    /// the last timestamp and then fetch changes since it using one filter value. That timestamp
    /// comes back nullable and must be resolved before it is passed here.
    /// </summary>
    Task<List<HandlingUnit>> HandlingUnit_GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter? filter = null, string[]? includes = null,
      bool includeDeleted = false);
    /// <summary>
    /// Takes any IEnumerable&lt;Guid&gt; of ids and returns a list.
    /// </summary>
    Task<List<HandlingUnit>> HandlingUnit_GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null);
    /// <summary>
    /// Saving a single unit returns a Guid, while HandlingUnit_SyncManyAsync takes a list and
    /// returns plain Task.
    /// </summary>
    Task<Guid> HandlingUnit_SaveAsync(HandlingUnit handlingUnit);
    
    /// <summary>
    /// Updates a list of handling units without generation a document
    /// </summary>
    /// <param name="handlingUnits"></param>
    /// <returns></returns>
    Task HandlingUnit_SyncManyAsync(List<HandlingUnit> handlingUnits);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Handling unit types follow the common pattern of list, lookup, incremental sync, paging and
    /// navigation.
    /// </summary>
    Task<List<HandlingUnitType>> HandlingUnitType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<HandlingUnitType?> HandlingUnitType_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<HandlingUnitType>> HandlingUnitType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<HandlingUnitType>> HandlingUnitType_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<HandlingUnitType?> HandlingUnitType_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<HandlingUnitType?> HandlingUnitType_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<HandlingUnitType?> HandlingUnitType_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<HandlingUnitType?> HandlingUnitType_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    Task<Guid> HandlingUnitType_AddAsync(HandlingUnitType handlingUnitType);

    Task<Guid> HandlingUnitType_UpdateAsync(HandlingUnitType handlingUnitType);

    /// <summary>
    /// Delete takes the whole HandlingUnitType and returns a bool, like the other entity deletes.
    /// </summary>
    Task<bool> HandlingUnitType_DeleteAsync(HandlingUnitType handlingUnitType);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Unlike the includeDeleted flags, both booleans here default to true, so leaving them out is
    /// not the same as passing false.
    /// </summary>
    Task<List<StockLevel>> Inventory_GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true, bool useOperationalUom = true);
    /// <summary>
    /// Gets the Handling Units within the specified locations
    /// </summary>
    /// <param name="locationIds"></param>
    /// <param name="productTypeId"></param>
    /// <param name="includes"></param>
    /// <returns></returns>
    Task<List<HandlingUnit>> Inventory_GetHandlingUnitsInLocationsAsync(
      List<Guid> locationIds, Guid? productTypeId = null, string[]? includes = null);

    /// <summary>
    /// History is filtered with the same InventoryFilter type as the stock level and current stock
    /// calls.
    /// </summary>
    Task<List<StockMovement>> Inventory_GetStockHistoryAsync(InventoryFilter? filter = null);

    /// <summary>
    /// Takes one product Guid and returns a non-nullable StockBalance, so this call has no null
    /// result for the caller to test.
    /// </summary>
    Task<StockBalance> Inventory_GetStockBalanceAsync(Guid productId);

    /// <summary>
    /// Returns one decimal per Guid key for the products selected by the filter, as a dictionary
    /// rather than a list.
    /// </summary>
    Task<Dictionary<Guid, decimal>> Inventory_GetCurrentStockForProductsAsync(InventoryFilter? filter = null);

    /// <summary>
    /// Returns a list of ProductQuantity instead of a dictionary, so one product can appear in
    /// several entries.
    /// </summary>
    Task<List<ProductQuantity>> Inventory_GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null);

  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Returns locations tied to one egg grader Guid.
    /// </summary>
    Task<List<Location>> Location_GetVirtualForEggGraderAsync(Guid eggGraderId, string[]? includes = null);

    /// <summary>
    /// Locations follow the common pattern, and their listing and paging both take LocationFilter.
    /// </summary>
    Task<Location?> Location_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<Location>> Location_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<List<Location>> Location_GetAllAsync(string? search = null, LocationFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Location>> Location_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, LocationFilter? filter = null, string[]? includes = null);
    /// <summary>
    /// Gets the first location matching the search
    /// </summary>
    /// <param name="orderCriteria"></param>
    /// <param name="includes"></param>
    /// <returns></returns>
    Task<Location?> Location_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Last, Next and Previous share the ordering and includes arguments of Location_GetFirstAsync
    /// above; Next and Previous add currentId.
    /// </summary>
    Task<Location?> Location_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Location?> Location_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Location?> Location_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    Task<Guid> Location_AddAsync(Location location);

    Task<Guid> Location_UpdateAsync(Location location);

    Task<bool> Location_DeleteAsync(Location location);
  }
}
namespace Shared.Common.Interfaces
{
	public partial interface IApiHub
	{
    /// <summary>
    /// Location types are read-only: nullable lookup by id, full list, or changes since a DateTime.
    /// </summary>
    Task<LocationType?> LocationType_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<LocationType>> LocationType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<LocationType>> LocationType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
	}
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    Task<Lot?> Lot_FindByIdAsync(Guid id, string[]? includes = null);
    /// <summary>
    /// Fetches several lots from any IEnumerable&lt;Guid&gt; of ids.
    /// </summary>
    Task<List<Lot>> Lot_GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null);
    /// <summary>
    /// Gets all lots
    /// </summary>
    /// <param name="search"></param>
    /// <param name="filter"></param>
    /// <param name="includes"></param>
    /// <param name="includeDeleted"></param>
    /// <returns></returns>
    Task<List<Lot>> Lot_GetAllAsync(
      string? search = null,
      LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false);

    /// <summary>
    /// Gets the last updated date for lots matching the filter
    /// </summary>
    /// <param name="filter"></param>
    /// <param name="includeDeleted"></param>
    /// <returns></returns>
    Task<DateTime?> Lot_GetLastUpdatedAtAsync(LotFilter? filter = null, bool includeDeleted = false);

    /// <summary>
    /// Takes the same LotFilter as Lot_GetLastUpdatedAtAsync, so the two pair up for incremental
    /// sync once the nullable timestamp from that call is resolved.
    /// </summary>
    Task<List<Lot>> Lot_GetUpdatedSinceAsync(DateTime dateTime, LotFilter? filter = null, string[]? includes = null,
    bool includeDeleted = false);
    /// <summary>
    /// Lot paging takes search text but no LotFilter, unlike the lot listing.
    /// </summary>
    Task<PaginatedResult<Lot>> Lot_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);

    /// <summary>
    /// A single lot is saved with Save, which returns a Guid, while Lot_SyncManyAsync takes a list
    /// and returns plain Task.
    /// </summary>
    Task<Guid> Lot_SaveAsync(Lot lot);
    
    /// <summary>
    /// Updates a list of lots locally without generation a document
    /// </summary>
    /// <param name="lots"></param>
    /// <returns></returns>
    Task Lot_SyncManyAsync(List<Lot> lots);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Lot types are read-only, with lookup by id, full list and incremental sync.
    /// </summary>
    Task<LotType?> LotType_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<LotType>> LotType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<LotType>> LotType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Offline shipments can be found by id or barcode, listed with OfflineShipmentFilter, or
    /// counted with the same filter.
    /// </summary>
    Task<OfflineShipment?> OfflineShipment_FindByIdAsync(Guid id, string[]? includes = null);
    Task<OfflineShipment?> OfflineShipment_FindByBarcodeAsync(string barcode, string[]? includes = null);
    Task<List<OfflineShipment>> OfflineShipment_GetAllAsync(string? search = null, OfflineShipmentFilter? filter = null, string[]? includes = null, bool includeDeleted = false);

    /// <summary>
    /// Gets the count of offline shipments
    /// </summary>
    /// <param name="filter"></param>
    /// <param name="includeDeleted"></param>
    /// <returns></returns>
    Task<int> OfflineShipment_GetCountAsync(OfflineShipmentFilter? filter = null, bool includeDeleted = false);

    /// <summary>
    /// The saved shipment's Guid is the kind of value that PrintServer_PrintOfflineShipmentAsync
    /// and PrintServer_PrintOfflinePalletLabelsAsync take.
    /// </summary>
    Task<Guid> OfflineShipment_SaveAsync(OfflineShipment offlineShipping);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Takes a PackSpecProduct, a decimal quantity and a location Guid, and returns a list of
    /// PackagingMaterialStockModel.
    /// </summary>
    Task<List<PackagingMaterialStockModel>> PackagingMaterial_GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Packaging material types are read-only: lookup by id or full list.
    /// </summary>
    Task<PackagingMaterialType?> PackagingMaterialType_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<PackagingMaterialType>> PackagingMaterialType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Pack specs follow the full entity pattern, with code lookup, sync, paging, navigation and
    /// add, update and delete.
    /// </summary>
    Task<PackSpec?> PackSpec_FindByIdAsync(Guid id, string[]? includes = null);
    Task<PackSpec?> PackSpec_FindByCodeAsync(string code, string[]? includes = null);
    Task<List<PackSpec>> PackSpec_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<PackSpec>> PackSpec_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<PackSpec>> PackSpec_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<PackSpec?> PackSpec_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<PackSpec?> PackSpec_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<PackSpec?> PackSpec_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<PackSpec?> PackSpec_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    Task<Guid> PackSpec_AddAsync(PackSpec packSpec);

    Task<Guid> PackSpec_UpdateAsync(PackSpec packSpec);

    Task<bool> PackSpec_DeleteAsync(PackSpec packSpec);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Pack spec levels and materials are exposed only as full lists.
    /// </summary>
    Task<List<PackSpecLevel>> PackSpecLevel_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    Task<List<PackSpecMaterial>> PackSpecMaterial_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Pack spec products can be filtered by product Guid, listed in full, or fetched since a
    /// DateTime.
    /// </summary>
    Task<List<PackSpecProduct>> PackSpecProduct_GetByProductIdAsync(Guid productId, string[]? includes = null);
    Task<List<PackSpecProduct>> PackSpecProduct_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<PackSpecProduct>> PackSpecProduct_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
	{
    Task<Product?> Product_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Product?> Product_FindByReferenceAsync(string reference, string[]? includes = null);
    Task<Product?> Product_FindByBarcodeAsync(string barcode, string[]? includes = null);
    /// <summary>
    /// Supplier reference and supplier GTIN lookups are scoped by supplier Guid, while the
    /// packaging GTIN lookup below takes only the GTIN string.
    /// </summary>
    Task<Product?> Product_FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null);
    Task<Product?> Product_FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null);
  Task<Product?> Product_FindByPackagingGTINAsync(string gtin, string[]? includes = null);
    /// <summary>
    /// Product listing takes search and ProductFilter, while incremental sync takes neither.
    /// </summary>
    Task<List<Product>> Product_GetAllAsync(string? search = null, ProductFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<Product>> Product_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Product>> Product_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, ProductFilter? filter = null, string[]? includes = null);
    Task<Product?> Product_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Product?> Product_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Product?> Product_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Product?> Product_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    /// <summary>
    /// Add, Update and Delete handle one product at a time, and Product_SaveManyAsync handles a
    /// list and reports through SaveManyResult.
    /// </summary>
    Task<Guid> Product_AddAsync(Product product);

    Task<Guid> Product_UpdateAsync(Product product);

    Task<bool> Product_DeleteAsync(Product product);

    /// <summary>
    /// Saves all products in one operation
    /// </summary>
    /// <param name="products"></param>
    /// <returns></returns>
    Task<SaveManyResult> Product_SaveManyAsync(List<Product> products);
	}
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// This mapping group offers listing with search and filter, plus lookup by id.
    /// </summary>
    Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetAllAsync(string? search = null, ProductHandlingUnitTypeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<ProductHandlingUnitTypeMapping?> ProductHandlingUnitTypeMapping_FindByIdAsync(Guid id, string[]? includes = null);




  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Egg size mappings can be listed, synced, found by id or filtered by product.
    /// </summary>
    Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetAllAsync(string? search = null, ProductEggSizeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<ProductEggSizeMapping?> ProductEggSizeMapping_FindByIdAsync(Guid id, string[]? includes = null);
    /// <summary>
    /// The argument is named id, although the method filters by product.
    /// </summary>
    Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetByProductIdAsync(Guid id, string[]? includes = null);

    /// <summary>
    /// The write parameters are named ProductEggSizeMapping with a capital letter, the same as
    /// their type.
    /// </summary>
    Task<Guid> ProductEggSizeMapping_AddAsync(ProductEggSizeMapping ProductEggSizeMapping);

    Task<Guid> ProductEggSizeMapping_UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping);

    Task<bool> ProductEggSizeMapping_DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Production batches can be found by Guid or listed with ProductionBatchFilter, and are saved
    /// through Save.
    /// </summary>
    Task<ProductionBatch?> ProductionBatch_FindByIdAsync(Guid productionBatchId, string[]? includes = null);
    Task<List<ProductionBatch>> ProductionBatch_GetAllAsync(string? search = null, ProductionBatchFilter? filter = null, string[]? includes = null, bool includeDeleted = false);

    Task<Guid> ProductionBatch_SaveAsync(ProductionBatch productionBatch);
    
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Product packagings are read-only, either in full or as changes since a DateTime.
    /// </summary>
    Task<List<ProductPackaging>> ProductPackaging_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<ProductPackaging>> ProductPackaging_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// A run can be looked up by its Guid or as the unfinished run of one egg grader; both return
    /// ProductionRun?, so a grader without an open run may yield null.
    /// </summary>
    Task<ProductionRun?> ProductionRun_FindByIdAsync(Guid id, string[]? includes = null);
    Task<ProductionRun?> ProductionRun_FindUnfinishedAsync(Guid eggGraderId, string[]? includes = null);
    Task<List<ProductionRun>> ProductionRun_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Returns unfinished runs across all egg graders as a list.
    /// </summary>
    Task<List<ProductionRun>> ProductionRun_GetUnfinishedAsync(string[]? includes = null);
    /// <summary>
    /// Finalizing takes a bool named returnAllReplenishments, while
    /// ProductionRun_ReturnAllReplenishmentsAsync is a separate call that takes only the run id.
    /// </summary>
    Task ProductionRun_FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments);

    /// <summary>
    /// Save returns a Guid, whereas Delete takes only the run Guid and returns plain Task, so a
    /// failed delete can surface only as a faulted task.
    /// </summary>
    Task<Guid> ProductionRun_SaveAsync(ProductionRun productionRun);
    Task ProductionRun_DeleteAsync(Guid productionRunId);
    /// <summary>
    /// The supply calls take the parent productionRunId first. A supply is added as a
    /// ProductionRunSupply object, but it is removed, activated and moved by its Guid, so callers
    /// need both ids.
    /// </summary>
    Task ProductionRun_AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply);
    Task ProductionRun_RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task ProductionRun_ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);
    /// <summary>
    /// Reordering is expressed as separate up and down calls on the supply Guid, rather than as a
    /// target position.
    /// </summary>
    Task ProductionRun_MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task ProductionRun_MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId);

    /// <summary>
    /// Products are added and updated as whole ProductionRunProduct objects, then started, paused,
    /// removed and finished by their Guid; ProductionRun_StartAllProductsAsync needs only the run
    /// id.
    /// </summary>
    Task ProductionRun_AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);
    Task ProductionRun_UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);
    Task ProductionRun_StartProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task ProductionRun_PauseProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task ProductionRun_RemoveProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task ProductionRun_FinishProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task ProductionRun_StartAllProductsAsync(Guid productionRunId);

    /// <summary>
    /// Replenishments are identified by a StockLevelReference and a decimal quantity. Returning one
    /// also names destinationLocationId, the location the stock is returned to.
    /// </summary>
    Task ProductionRun_AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity);
    Task ProductionRun_ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId);
    Task ProductionRun_ReturnAllReplenishmentsAsync(Guid productionRunId);

    /// <summary>
    /// Box reporting is keyed by the egg grader, not by the run: it takes eggGraderId, a batch code
    /// string, a GTIN and the box code, and returns a Guid. ProductionRun_ConfirmBoxAsync takes the
    /// same four arguments in the same order.
    /// </summary>
    Task<Guid> ProductionRun_ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode);

    /// <summary>
    /// Confirms that a box has been labelled and that the egg grader is ready to receive the next box.
    /// In fact, this is just an alias for <see cref="ProductionRun_ReportBoxLabeledAsync"/>, to be used
    /// as preferred from back-end terminals (such as egg grader)
    /// </summary>
    /// <param name="eggGraderId"></param>
    /// <param name="productionBatchCode"></param>
    /// <param name="gtin"></param>
    /// <param name="boxCode"></param>
    /// <returns></returns>
    Task<Guid> ProductionRun_ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode);

    /// <summary>
    /// Confirms that a box has been labelled manually and that the egg grader is ready to receive the next box.
    /// </summary>
    /// <returns>Automatically generated box code</returns>
    Task<string> ProductionRun_ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin);

    /// <summary>
    /// Preprint boxes in advance so the operator can label them manually later.
    /// Creates an HU per box with SSCC allocated but no supply consumption or stock movement.
    /// </summary>
    /// <param name="productionRunId">Production run id.</param>
    /// <param name="productionBatchId">Production batch id.</param>
    /// <param name="gtin">GTIN to use.</param>
    /// <param name="quantity">Number of boxes to preprint.</param>
    /// <returns>The generated box codes.</returns>
    Task<List<string>> ProductionRun_PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity);

    /// <summary>
    /// Like ProductionRun_ConfirmBoxManualAsync, the simulated variants take run and batch Guids
    /// plus a GTIN rather than an egg grader and codes, and they return a string.
    /// </summary>
    Task<string> ProductionRun_ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    Task<string> ProductionRun_ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin);

    /// <summary>
    /// Confirms the production of a pallet
    /// </summary>
    /// <param name="productionRunId"></param>
    /// <param name="productionBatchId"></param>
    /// <param name="productionRunProductId"></param>
    /// <param name="quantity"></param>
    /// <returns>The generated pallet code</returns>
    Task<Guid> ProductionRun_ConfirmPalletAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunProductId, decimal quantity);

    /// <summary>
    /// Changes the trade lot code of a production batch
    /// </summary>
    /// <param name="productionRunId"></param>
    /// <param name="productionBatchId"></param>
    /// <param name="newTradeLotCode"></param>
    /// <returns></returns>
    Task ProductionRun_ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId, string newTradeLotCode);

    /// <summary>
    /// Finishing a batch is split into calls that each take the run and batch Guids: marking it
    /// awaiting confirmation, confirming finished products and byproducts, confirming supply
    /// batches, and finishing.
    /// </summary>
    Task ProductionRun_SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value);
    /// <summary>
    /// Here the run argument is named id rather than productionRunId, which callers using named
    /// arguments must follow.
    /// </summary>
    Task ProductionRun_ConfirmBatchFinishedProductsAsync(Guid id, Guid productionBatchId);
    Task ProductionRun_ConfirmBatchByproductsAsync(Guid id, Guid productionBatchId);
    /// <summary>
    /// Each supply batch is confirmed with two decimals for cracked and dirty quantities.
    /// </summary>
    Task ProductionRun_ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity);
    Task ProductionRun_FinishBatchAsync(Guid productionRunId, Guid productionBatchId);
    /// <summary>
    /// Answers a plain bool for one egg grader Guid.
    /// </summary>
    Task<bool> ProductionRun_IsEggGraderCommittedAsync(Guid eggGraderId);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Run statuses, supply statuses, production states and product types are read-only lists.
    /// </summary>
    Task<List<ProductionRunStatus>> ProductionRunStatus_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    Task<List<ProductionRunSupplyStatus>> ProductionRunSupplyStatus_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    Task<List<ProductionState>> ProductionState_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    Task<List<ProductType>> ProductType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Series follow the full entity pattern, with code lookup, sync, paging, navigation and add,
    /// update and delete.
    /// </summary>
    Task<Series?> Series_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Series?> Series_FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Series>> Series_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<Series>> Series_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Series>> Series_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<Series?> Series_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Series?> Series_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Series?> Series_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Series?> Series_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    Task<Guid> Series_AddAsync(Series series);

    Task<Guid> Series_UpdateAsync(Series series);

    Task<bool> Series_DeleteAsync(Series series);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Stock tracking types are read-only: lookup by id or full list.
    /// </summary>
    Task<StockTrackingType?> StockTrackingType_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<StockTrackingType>> StockTrackingType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
	public partial interface IApiHub
	{
    /// <summary>
    /// Suppliers can be found by id or code, listed or paged with SupplierFilter, and navigated in
    /// order.
    /// </summary>
    Task<Supplier?> Supplier_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Supplier?> Supplier_FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Supplier>> Supplier_GetAllAsync(string? search = null, SupplierFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<Supplier>> Supplier_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Supplier>> Supplier_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, SupplierFilter? filter = null, string[]? includes = null);
    Task<Supplier?> Supplier_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Supplier?> Supplier_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Supplier?> Supplier_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Supplier?> Supplier_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    /// <summary>
    /// Suppliers have one Save instead of Add and Update, plus Delete and a batch SaveMany.
    /// </summary>
    Task<Guid> Supplier_SaveAsync(Supplier supplier);

    Task<bool> Supplier_DeleteAsync(Supplier supplier);

    /// <summary>
    /// Saves all suppliers in one operation
    /// </summary>
    /// <param name="suppliers"></param>
    /// <returns></returns>
    Task<SaveManyResult> Supplier_SaveManyAsync(List<Supplier> suppliers);
	}
}
namespace Shared.Common.Interfaces
{
	public partial interface IApiHub
	{
    /// <summary>
    /// Terminals can be found by id or code, listed with TerminalFilter, or filtered by a terminal
    /// type code string.
    /// </summary>
    Task<Terminal?> Terminal_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Terminal?> Terminal_FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Terminal>> Terminal_GetAllAsync(string? search = null, TerminalFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<Terminal>> Terminal_GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null);
    Task<List<Terminal>> Terminal_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Terminal>> Terminal_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, TerminalFilter? filter = null, string[]? includes = null);
    Task<Terminal?> Terminal_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Terminal?> Terminal_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Terminal?> Terminal_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Terminal?> Terminal_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    Task<Guid> Terminal_AddAsync(Terminal terminal);

    Task<Guid> Terminal_UpdateAsync(Terminal terminal);

    Task<bool> Terminal_DeleteAsync(Terminal terminal);

    /// <summary>
    /// The print calls share this block with the Terminal methods. Each one takes the terminal
    /// Guid, a printer name, a report id string and an int copy count, and returns a bool.
    /// </summary>
    Task<bool> PrintServer_PrintPalletLabelsAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null);
    Task<bool> PrintServer_PrintDocumentAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies);
    /// <summary>
    /// The offline variant takes an offline shipment Guid and an optional list of SSCC codes, where
    /// the document variant takes a document Guid and handling unit identifiers.
    /// </summary>
    Task<bool> PrintServer_PrintOfflinePalletLabelsAsync(Guid terminalId, Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null);
    Task<bool> PrintServer_PrintOfflineShipmentAsync(Guid terminalId, Guid offlineShipmentId, string printer, string reportId, int numCopies);
	}
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Terminal screens are exposed only as a full list.
    /// </summary>
    Task<List<TerminalScreen>> TerminalScreen_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Terminal states can be read, synced, added and updated, and this group has no delete call.
    /// </summary>
    Task<TerminalState?> TerminalState_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<TerminalState>> TerminalState_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<TerminalState>> TerminalState_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    Task<Guid> TerminalState_AddAsync(TerminalState terminalState);

    Task<Guid> TerminalState_UpdateAsync(TerminalState terminalState);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Terminal templates follow the common pattern, with paging that takes search text but no
    /// typed filter.
    /// </summary>
    Task<List<TerminalTemplate>> TerminalTemplate_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<TerminalTemplate>> TerminalTemplate_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<TerminalTemplate>> TerminalTemplate_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<TerminalTemplate?> TerminalTemplate_FindByIdAsync(Guid id, string[]? includes = null);
    Task<TerminalTemplate?> TerminalTemplate_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<TerminalTemplate?> TerminalTemplate_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<TerminalTemplate?> TerminalTemplate_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<TerminalTemplate?> TerminalTemplate_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    Task<Guid> TerminalTemplate_AddAsync(TerminalTemplate terminalTemplate);

    Task<Guid> TerminalTemplate_UpdateAsync(TerminalTemplate terminalTemplate);

    Task<bool> TerminalTemplate_DeleteAsync(TerminalTemplate terminalTemplate);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Template screens, terminal types and printers are listed in full with includes and
    /// includeDeleted.
    /// </summary>
    Task<List<TerminalTemplateScreen>> TerminalTemplateScreen_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    Task<List<TerminalType>> TerminalType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    Task<List<TerminalPrinter>> TerminalPrinter_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Takes a terminal Guid and a list of printer names and returns the resulting list of
    /// TerminalPrinter.
    /// </summary>
    Task<List<TerminalPrinter>> TerminalPrinter_SyncAllAsync(Guid terminalId, List<string> printers);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
	{
    /// <summary>
    /// Trade lots can be listed, paged, or found by id or code, and are saved through one Save
    /// call.
    /// </summary>
    Task<List<TradeLot>> TradeLot_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<TradeLot>> TradeLot_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);

    Task<TradeLot?> TradeLot_FindByIdAsync(Guid id, string[]? includes = null);

    /// <summary>
    /// The string code looked up here is the same kind of value
    /// ProductionRun_ChangeBatchTradeLotCodeAsync takes as newTradeLotCode.
    /// </summary>
    Task<TradeLot?> TradeLot_FindByCodeAsync(string code, string[]? includes = null);

    Task<Guid> TradeLot_SaveAsync(TradeLot tradeLot);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Unit of measure listing, sync and paging all take an optional UomFilter.
    /// </summary>
    Task<UOM?> UOM_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<UOM>> UOM_GetAllAsync(string? search = null, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<UOM>> UOM_GetUpdatedSinceAsync(DateTime dateTime, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<UOM>> UOM_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, UomFilter? filter = null, string[]? includes = null);
    /// <summary>
    /// Unlike the other groups, unit navigation also takes UomFilter before the ordering, so
    /// positional callers must pass the filter first.
    /// </summary>
    Task<UOM?> UOM_GetFirstAsync(UomFilter? filter = null, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<UOM?> UOM_GetLastAsync(UomFilter? filter = null, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<UOM?> UOM_GetNextAsync(Guid currentId, UomFilter? filter = null, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<UOM?> UOM_GetPreviousAsync(Guid currentId, UomFilter? filter = null, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);


    Task<Guid> UOM_AddAsync(UOM uom);

    Task<Guid> UOM_UpdateAsync(UOM uom);

    Task<bool> UOM_DeleteAsync(UOM uom);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Unit categories are read-only, in full or incrementally.
    /// </summary>
    Task<List<UOMCategory>> UOMCategory_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<UOMCategory>> UOMCategory_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    Task<List<User>> User_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<User?> User_FindByIdAsync(Guid id, string[]? includes = null);
    Task<User?> User_FindByUsernameAsync(string username, string[]? includes = null);
    /// <summary>
    /// PIN lookup returns User?, and User_PinCodeExistsAsync answers a bool for a PIN with an
    /// optional user Guid.
    /// </summary>
    Task<User?> User_FindByPinCodeAsync(string pinCode, string[]? includes = null);
    Task<bool> User_PinCodeExistsAsync(string pinCode, Guid? userId = null);
    Task<List<User>> User_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// User paging takes search text but no typed filter, while the navigation calls take an
    /// ordering.
    /// </summary>
    Task<PaginatedResult<User>> User_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<User?> User_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<User?> User_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<User?> User_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<User?> User_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);


    Task<Guid> User_AddAsync(User user);

    Task<Guid> User_UpdateAsync(User user);

    Task<bool> User_DeleteAsync(User user);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
	{
    /// <summary>
    /// Vehicles follow the common pattern and can also be found by licence plate string.
    /// </summary>
    Task<List<Vehicle>> Vehicle_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<Vehicle>> Vehicle_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Vehicle>> Vehicle_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<Vehicle?> Vehicle_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Vehicle?> Vehicle_FindByLicensePlateAsync(string licensePlate, string[]? includes = null);
    Task<Vehicle?> Vehicle_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Vehicle?> Vehicle_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Vehicle?> Vehicle_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Vehicle?> Vehicle_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    Task<Guid> Vehicle_AddAsync(Vehicle vehicle);

    Task<Guid> Vehicle_UpdateAsync(Vehicle vehicle);

    /// <summary>
    /// Delete takes the whole vehicle object, and Vehicle_SaveManyAsync below saves a list through
    /// SaveManyResult.
    /// </summary>
    Task<bool> Vehicle_DeleteAsync(Vehicle vehicle);

    /// <summary>
    /// Saves all vehicles in one operation
    /// </summary>
    /// <param name="vehicles"></param>
    /// <returns></returns>
    Task<SaveManyResult> Vehicle_SaveManyAsync(List<Vehicle> vehicles);
	}
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Report files are keyed by string ids, not Guids, and each read takes includeContent, which
    /// defaults to false.
    /// </summary>
    Task<List<ReportFile>> ReportFile_GetAllAsync(bool includeContent = false);
    Task<List<ReportFile>> ReportFile_GetByTypeIdAsync(string typeId, bool includeContent = false);
    Task<List<ReportFile>> ReportFile_GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false);
    Task<ReportFile?> ReportFile_FindByIdAsync(string id, bool includeContent = false);
    /// <summary>
    /// Add and Update return ReportFile?, unlike the Guid results of most entity writes, so the
    /// caller must check the result for null.
    /// </summary>
    Task<ReportFile?> ReportFile_AddAsync(ReportFile reportFile);
    Task<ReportFile?> ReportFile_UpdateAsync(ReportFile report);
    /// <summary>
    /// Rename and Duplicate take the report's string id and a new name.
    /// </summary>
    Task<ReportFile?> ReportFile_RenameAsync(string id, string name);
    Task<ReportFile?> ReportFile_DuplicateAsync(string id, string name);

    /// <summary>
    /// Delete takes the whole ReportFile and returns a bool.
    /// </summary>
    Task<bool> ReportFile_DeleteAsync(ReportFile reportFile);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Roles follow the full entity pattern; listing and paging take RoleFilter.
    /// </summary>
    Task<List<Role>> Role_GetAllAsync(string? search = null, RoleFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<Role?> Role_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<Role>> Role_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Role>> Role_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, RoleFilter? filter = null, string[]? includes = null);
    Task<Role?> Role_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Role?> Role_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Role?> Role_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Role?> Role_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);


    Task<Guid> Role_AddAsync(Role role);

    Task<Guid> Role_UpdateAsync(Role role);

    Task<bool> Role_DeleteAsync(Role role);
  }
}
namespace Shared.Common.Interfaces
{
  public partial interface IApiHub
  {
    /// <summary>
    /// Allocates a lot number from a production DateTime and returns it as a long. An SSCC has 18
    /// digits (extension digit, GS1 company prefix, serial reference, check digit), and a long
    /// reaches about 9.2×10^18, so it can hold any 18-digit value.
    /// </summary>
    Task<long> SequenceCounter_AllocateNextLotNumberAsync(DateTime productionDate);
    
    /// <summary>
    /// Gets the next SSCC number to be used for the supplied parameters
    /// If a sequence for those parameters doesnt exist, it is created
    /// </summary>
    /// <param name="gs1Prefix"></param>
    /// <param name="extensionDigit"></param>
    /// <returns></returns>
    Task<long> SequenceCounter_GetNextSsccNumberAsync(string gs1Prefix, int extensionDigit);
    
    /// <summary>
    /// Gets the next LPN to be used for the supplied parameters
    /// If a sequence for those parameters doesnt exist, it is created
    /// </summary>
    /// <param name="series"></param>
    /// <param name="destinationLocation"></param>
    /// <param name="date"></param>
    /// <returns></returns>
    Task<long> SequenceCounter_GetNextLpnNumberAsync(Entities.Series series, Location destinationLocation, DateTime date);
  }
}
namespace Shared.Common.Interfaces {
    public partial interface IApiHub {
        /// <summary>
        /// Takes one request object and returns one result object, the only member of this group.
        /// </summary>
        Task<JalmeRelPackagingPrintSettingsUpdateResult> JalmeRel_UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request);
    }
}
