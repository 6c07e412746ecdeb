/*
 * AddAsync, UpdateAsync, SaveAsync and MoveHandlingUnitsAsync all save through SaveDocumentAsync.
 * In that path, _saveDocumentAsync checks type, series and status against the type's status
 * mappings, numbers new documents and writes the header. SaveLinesAsync then rewrites the lines
 * and allocations, creating lots and handling units on the way, and a status change row is added
 * when the status moved. Each writing method opens a transaction only when none is active, so
 * nested calls join the outer one. Document events are raised after the database work returns. The
 * fulfilment reports sum lines of other documents that point back at order lines through
 * OriginDocumentLineId.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Documents are the heart of the program: every stock movement, order, receipt, shipment and
/// production launch is a document of a type (GR, GT, MS, RM, RF, EC, EX, LP, OP, SI, CE, DF) in a
/// series, numbered per type and series, with lines and their allocations (product, lot, handling
/// unit, locations). What a document does depends on its status through the type/status mapping
/// (MovesStockIn/Out for stock, MovesIncoming/Outgoing for orders). This service saves and numbers
/// documents, changes their status, reports how far orders are fulfilled, moves handling units and
/// syncs documents with the terminals.
/// </summary>
public class DBDocumentService : DBBaseEntityService<Document, DocumentFilter>, IDocumentService
{
    /// <summary>
    /// Looked up by Code. Documents in the canceled status are left out of fulfilment totals, and
    /// the closed status is given to handling-unit movement documents.
    /// </summary>
    private const string CanceledCode = "canceled";
    private const string ClosedCode = "closed";

    private readonly IDocumentRepository _documentRepository;
    private readonly IDocumentLineRepository _documentLineRepository;
    private readonly IDocumentLineAllocationRepository _documentLineAllocationRepository;
    private readonly IDocumentStatusRepository _documentStatusRepository;
    private readonly IDocumentStatusChangeRepository _documentStatusChangeRepository;
    private readonly IDocumentTypeRepository _documentTypeRepository;
    private readonly IDocumentTypeDocumentStatusMappingRepository _documentTypeDocumentStatusMappingRepository;
    private readonly IHandlingUnitRepository _handlingUnitRepository;
    private readonly IInventoryRepository _inventoryRepository;
    private readonly ILocationRepository _locationRepository;
    /// <summary>
    /// New lots found in allocations are saved through the lot service rather than a repository.
    /// </summary>
    private readonly ILotService _lotService;
    /// <summary>
    /// Hands out the numbers used in new handling-unit identifiers, per series, destination and
    /// document date.
    /// </summary>
    private readonly ISequenceCounterService _sequenceCounterService;
    private readonly ISeriesRepository _seriesRepository;
    private readonly IProductRepository _productRepository;

    public DBDocumentService(
        AppDbContext dbContext,
        IDocumentRepository documentRepository,
        IDocumentLineRepository documentLineRepository,
        IDocumentLineAllocationRepository documentLineAllocationRepository,
        IDocumentStatusRepository documentStatusRepository,
        IDocumentStatusChangeRepository documentStatusChangeRepository,
        IDocumentTypeRepository documentTypeRepository,
        IDocumentTypeDocumentStatusMappingRepository documentTypeDocumentStatusMappingRepository,
        IHandlingUnitRepository handlingUnitRepository,
        IInventoryRepository inventoryRepository,
        ILocationRepository locationRepository,
        ILotService lotService,
        ISequenceCounterService sequenceCounterService,
        ISeriesRepository seriesRepository,
        IProductRepository productRepository,
        IEntityEventStore entityEventStore)
        : base(dbContext, documentRepository, entityEventStore)
    {
        _documentRepository = documentRepository;
        _documentLineRepository = documentLineRepository;
        _documentLineAllocationRepository = documentLineAllocationRepository;
        _documentStatusRepository = documentStatusRepository;
        _documentStatusChangeRepository = documentStatusChangeRepository;
        _documentTypeRepository = documentTypeRepository;
        _documentTypeDocumentStatusMappingRepository = documentTypeDocumentStatusMappingRepository;
        _handlingUnitRepository = handlingUnitRepository;
        _inventoryRepository = inventoryRepository;
        _locationRepository = locationRepository;
        _lotService = lotService;
        _sequenceCounterService = sequenceCounterService;
        _seriesRepository = seriesRepository;
        _productRepository = productRepository;
    }

    #region Lookups

    public async Task<Document?> FindByBarcodeAsync(string barcode, string[]? includes = null)
        => await _documentRepository.FindByAsync(d => d.Barcode, barcode, includes);

    /// <summary>
    /// The Guid is cast to Guid? to match the nullable ProductionBatchId property. The next lookup
    /// does the same for RelatedDocumentId.
    /// </summary>
    public async Task<Document?> FindByProductionBatchIdAsync(Guid productionBatchId, string[]? includes = null)
        => await _documentRepository.FindByAsync(d => d.ProductionBatchId, (Guid?)productionBatchId, includes);

    public async Task<Document?> FindByRelatedDocumentIdAsync(Guid id, string[]? includes = null)
        => await _documentRepository.FindByAsync(d => d.RelatedDocumentId, (Guid?)id, includes);

    /// <summary>
    /// The document, the document it was made from and the documents made from it.
    /// </summary>
    public async Task<List<Document>> GetDocumentWithRelatedList(Guid id, string[]? includes = null)
    {
        var document = await _documentRepository.FindByIdAsync(id, includes);
        // An unknown Id gives an empty list rather than null.
        if (document == null) return [];

        var result = new List<Document> { document };
        if (document.RelatedDocumentId != null)
        {
            var origin = await _documentRepository.FindByIdAsync(document.RelatedDocumentId.Value, includes);
            if (origin != null) result.Add(origin);
        }
        result.AddRange(await _documentRepository.GetByAsync(d => d.RelatedDocumentId, (Guid?)id, includes));

        // Duplicates by Id are dropped keeping the first, so the document stays first and its
        // origin second. A document that names itself as origin is returned once.
        return result.GroupBy(d => d.Id).Select(g => g.First()).ToList();
    }

    /// <summary>
    /// The date of the latest document of the type and series (each optional).
    /// </summary>
    public async Task<DateTime?> GetLastDateAsync(Guid? documentTypeId, Guid? seriesId)
    {
        // Deleted documents are skipped, and a null type or series matches any. The cast to
        // DateTime? makes MaxAsync return null instead of throwing when nothing matches.
        return await _dbContext.Documents.AsNoTracking()
            .Where(d => !d.IsDeleted
                && (documentTypeId == null || d.DocumentTypeId == documentTypeId)
                && (seriesId == null || d.SeriesId == seriesId))
            .MaxAsync(d => (DateTime?)d.Date);
    }

    public async Task<DateTime?> GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false)
    {
        // Only SeriesId and DestinationLocationId are set on the filter, and its other fields keep
        // their defaults. The next method builds its filter the same way.
        var filter = new DocumentFilter { SeriesId = seriesId, DestinationLocationId = destinationLocationId };
        return await _documentRepository.GetLastUpdatedAtAsync(filter, includeDeleted);
    }

    public async Task<List<Document>> GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null, string[]? includes = null, bool includeDeleted = false)
    {
        var filter = new DocumentFilter { SeriesId = seriesId, DestinationLocationId = destinationLocationId };
        return await _documentRepository.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
    }

    #endregion

    #region Navigation (scoped by type and series, in number order)

    /// <summary>
    /// Scope limits navigation to one type and series. NumberOrder supplies ascending Number when
    /// the caller gives no criteria.
    /// </summary>
    public async Task<Document?> GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
        => await _documentRepository.GetFirstAsync(Scope(documentTypeId, seriesId), NumberOrder(orderCriteria), includes);

    public async Task<Document?> GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
        => await _documentRepository.GetLastAsync(Scope(documentTypeId, seriesId), NumberOrder(orderCriteria), includes);

    public async Task<Document?> GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
        => await _documentRepository.GetNextAsync(currentId, Scope(documentTypeId, seriesId), NumberOrder(orderCriteria), includes);

    public async Task<Document?> GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
        => await _documentRepository.GetPreviousAsync(currentId, Scope(documentTypeId, seriesId), NumberOrder(orderCriteria), includes);

    private static DocumentFilter Scope(Guid documentTypeId, Guid seriesId)
        => new() { DocumentTypeId = documentTypeId, SeriesId = seriesId };

    /// <summary>
    /// A null or empty list falls back to Number ascending. Any non-empty list is used as given,
    /// without Number appended.
    /// </summary>
    private static List<OrderCriterion<Document>> NumberOrder(List<OrderCriterion<Document>>? orderCriteria)
        => orderCriteria is { Count: > 0 } ? orderCriteria : [new OrderCriterion<Document>(d => d.Number, SortDirection.Ascending)];

    #endregion

    #region Save

    /// <summary>
    /// All three entry points go to SaveDocumentAsync, so SaveAsync does not branch to AddAsync or
    /// UpdateAsync as in the base class. Whether a stored row exists decides insert or update.
    /// </summary>
    public override async Task<Guid> AddAsync(Document document) => await SaveDocumentAsync(document);

    public override async Task<Guid> UpdateAsync(Document document) => await SaveDocumentAsync(document);

    public override async Task<Guid> SaveAsync(Document document) => await SaveDocumentAsync(document);

    /// <summary>
    /// Saves a document with its lines and allocations in one transaction. A new document gets the
    /// next number of its type and series and its barcode; lots and handling units that the
    /// allocations bring without an Id are created first. A status change is recorded.
    /// </summary>
    public async Task<Guid> SaveDocumentAsync(Document document)
    {
        // The event kind follows the Id the document arrived with. A document sent with an Id is
        // announced as updated even when no stored row existed and it was inserted.
        bool isNew = document.Id == null;
        var id = await _saveDocumentAsync(document);

        if (isNew) await _entityEventStore.Raise(new EntityCreatedEvent<Document, Guid>(id));
        else await _entityEventStore.Raise(new EntityUpdatedEvent<Document, Guid>(id));

        return id;
    }

    private async Task<Guid> _saveDocumentAsync(Document document)
    {
        ArgumentNullException.ThrowIfNull(document);

        // A transaction is started only when none is open. Inside a caller's transaction, commit
        // and rollback are left to the caller.
        using var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;
        try
        {
            // Navigation objects are turned into keys first, so the checks below see type, series
            // and status whichever way the client sent them.
            TakeHeaderKeys(document);

            if (document.DocumentTypeId == null) throw new Exception("Documento sem tipo");
            if (document.SeriesId == null) throw new Exception("Documento sem série");

            var documentType = await _documentTypeRepository.FindByIdAsync(document.DocumentTypeId.Value)
                ?? throw new Exception("Tipo de documento não encontrado");
            var series = await _seriesRepository.FindByIdAsync(document.SeriesId.Value)
                ?? throw new Exception("Série não encontrada");

            var mappings = await _documentTypeDocumentStatusMappingRepository.GetByAsync(m => m.DocumentTypeId, document.DocumentTypeId);
            if (document.DocumentStatusId == null)
            {
                // With no status given, the type's mapping with the lowest SortOrder supplies it.
                // A type with no mappings makes the save throw.
                document.DocumentStatusId = mappings.OrderBy(m => m.SortOrder).FirstOrDefault()?.DocumentStatusId
                    ?? throw new Exception("Tipo de documento sem estados");
            }
            // Any status, given or defaulted, must be among the type's mapped statuses, otherwise
            // the save throws and rolls back.
            if (!mappings.Any(m => m.DocumentStatusId == document.DocumentStatusId))
            {
                throw new Exception($"Estado inválido para o tipo de documento {documentType.Code}");
            }

            // The stored row is read before anything changes so its status can be compared
            // afterwards. An Id that is not found leaves stored null, and the document is treated
            // as new.
            var stored = document.Id == null ? null : await _documentRepository.FindByIdAsync(document.Id.Value);
            var previousStatusId = stored?.DocumentStatusId;

            // The type description and the type and series codes are copied from the looked-up
            // rows, overriding whatever the caller sent.
            document.DocumentTypeCode = documentType.Code;
            document.DocumentTypeDescription = documentType.Description;
            document.SeriesCode = series.Code;
            // A default Date is replaced by the current local time, and that date is later used in
            // new handling-unit identifiers.
            if (document.Date == default) document.Date = DateTime.Now;

            if (stored == null)
            {
                // A positive Number supplied by the caller is kept. Zero or less takes the next
                // number of the type and series.
                if (document.Number <= 0)
                {
                    document.Number = await GetNextNumberAsync(document.DocumentTypeId.Value, document.SeriesId.Value);
                }
                if (string.IsNullOrWhiteSpace(document.Barcode))
                {
                    // Example: type MS, series A and number 42 give MSA000042. A number longer
                    // than six digits is printed in full.
                    document.Barcode = BuildBarcode(documentType.Code, series.Code, document.Number);
                }
            }
            else
            {
                // Number and barcode are given once.
                document.Number = stored.Number;
                document.Barcode = stored.Barcode;
            }

            // Lines and allocations are taken off the header so it is saved alone. SaveLinesAsync
            // then writes the lines against the saved Id.
            var lines = document.DocumentLines?.ToList() ?? [];
            document.DocumentLines = null;
            document.DocumentLineAllocations = null;

            // The returned entity's Id keys the lines and the status change row.
            document = stored == null
                ? await _documentRepository.AddAsync(document)
                : await _documentRepository.UpdateAsync(document);
            var documentId = document.Id!.Value;

            await SaveLinesAsync(document, series, lines);

            // A new document has no previous status, so its first save always records a change
            // from null to its initial status. Later saves record one only when the status moved.
            if (previousStatusId != document.DocumentStatusId)
            {
                await _documentStatusChangeRepository.AddAsync(new DocumentStatusChange
                {
                    DocumentId = documentId,
                    OldDocumentStatusId = previousStatusId,
                    NewDocumentStatusId = document.DocumentStatusId,
                    ChangedAt = DateTime.Now
                });
            }

            if (transaction != null) await transaction.CommitAsync();
            return documentId;
        }
        catch
        {
            if (transaction != null) await transaction.RollbackAsync();
            throw;
        }
    }

    /// <summary>
    /// The next number of the type in the series (deleted documents keep their numbers).
    /// </summary>
    private async Task<int> GetNextNumberAsync(Guid documentTypeId, Guid seriesId)
    {
        // The cast to int? makes an empty set give null. No documents gives 1, and a maximum of 41
        // gives 42.
        var max = await _dbContext.Documents.AsNoTracking()
            .Where(d => d.DocumentTypeId == documentTypeId && d.SeriesId == seriesId)
            .MaxAsync(d => (int?)d.Number);
        return (max ?? 0) + 1;
    }

    /// <summary>
    /// D6 pads the number with zeros to at least six digits.
    /// </summary>
    private static string BuildBarcode(string documentTypeCode, string seriesCode, int number)
        => $"{documentTypeCode}{seriesCode}{number:D6}";

    /// <summary>
    /// Navigations the client sent are turned into their foreign keys (only the keys are stored).
    /// </summary>
    private static void TakeHeaderKeys(Document document)
    {
        // A navigation that is present overrides its key. If the navigation's Id is null, the key
        // becomes null, so a type or series sent that way fails the checks that follow.
        if (document.DocumentType != null) document.DocumentTypeId = document.DocumentType.Id;
        if (document.Series != null) document.SeriesId = document.Series.Id;
        if (document.DocumentStatus != null) document.DocumentStatusId = document.DocumentStatus.Id;
        if (document.RelatedDocument != null) document.RelatedDocumentId = document.RelatedDocument.Id;
        if (document.OriginLocation != null) document.OriginLocationId = document.OriginLocation.Id;
        if (document.DestinationLocation != null) document.DestinationLocationId = document.DestinationLocation.Id;
        if (document.Customer != null) document.CustomerId = document.Customer.Id;
        if (document.DeliveryCustomerAddress != null) document.DeliveryCustomerAddressId = document.DeliveryCustomerAddress.Id;
        if (document.Supplier != null) document.SupplierId = document.Supplier.Id;
        if (document.Product != null) document.ProductId = document.Product.Id;
        if (document.BOM != null) document.BOMId = document.BOM.Id;
        if (document.ProductPackaging != null) document.ProductPackagingId = document.ProductPackaging.Id;
        if (document.EggGrader != null) document.EggGraderId = document.EggGrader.Id;
        if (document.Carrier != null) document.CarrierId = document.Carrier.Id;
        if (document.Driver != null) document.DriverId = document.Driver.Id;
        if (document.Vehicle != null) document.VehicleId = document.Vehicle.Id;
        if (document.ProductionBatch != null) document.ProductionBatchId = document.ProductionBatch.Id;
    }

    private async Task SaveLinesAsync(Document document, Series series, List<DocumentLine> lines)
    {
        var documentId = document.Id!.Value;

        // Stored lines missing from the incoming set are deleted, their allocations first.
        // Incoming lines without an Id are never in keepLineIds, so they never keep a stored line.
        var storedLines = await _documentLineRepository.GetByAsync(l => l.DocumentId, (Guid?)documentId);
        var keepLineIds = lines.Where(l => l.Id != null).Select(l => l.Id).ToHashSet();
        foreach (var storedLine in storedLines.Where(l => !keepLineIds.Contains(l.Id)).ToList())
        {
            foreach (var allocation in await _documentLineAllocationRepository.GetByAsync(a => a.DocumentLineId, storedLine.Id))
            {
                await _documentLineAllocationRepository.DeleteAsync(allocation);
            }
            await _documentLineRepository.DeleteAsync(storedLine);
        }

        // Lots and handling units shared by several allocations are created once.
        var createdLots = new Dictionary<Lot, Guid>(ReferenceEqualityComparer.Instance);
        // Both dictionaries are keyed by object reference. One Lot or HandlingUnit instance used
        // by several allocations is created once, while two separate instances with equal values
        // create two records.
        var createdHandlingUnits = new Dictionary<HandlingUnit, Guid>(ReferenceEqualityComparer.Instance);

        int lineNumber = 0;
        foreach (var line in lines)
        {
            lineNumber++;
            // Allocations are taken off the line before it is saved and written below against the
            // saved line's Id.
            var allocations = line.DocumentLineAllocations?.ToList() ?? [];
            line.DocumentLineAllocations = null;

            if (line.Product != null) line.ProductId = line.Product.Id;
            if (line.ProductPackaging != null) line.ProductPackagingId = line.ProductPackaging.Id;
            if (line.UOM != null) line.UOMId = line.UOM.Id;
            if (line.MainUOM != null) line.MainUOMId = line.MainUOM.Id;
            if (line.BOM != null) line.BOMId = line.BOM.Id;
            if (line.OriginDocument != null) line.OriginDocumentId = line.OriginDocument.Id;
            if (line.OriginDocumentLine != null) line.OriginDocumentLineId = line.OriginDocumentLine.Id;
            if (line.LineNumber <= 0) line.LineNumber = lineNumber;
            line.DocumentId = documentId;
            // As the offline shipments do: the main unit is the product's, and the main quantity follows the line's unit ratio.
            if (line.MainUOMId == null && line.ProductId != null)
            {
                // This runs only when no main unit is given and the line has a product. The
                // product's UOMId becomes the main unit, or null if the product is not found.
                // MainUOMQuantity is recomputed from the ratio, e.g. 3 × 12 / 1 = 36.
                line.MainUOMId = (await _productRepository.FindByIdAsync(line.ProductId.Value))?.UOMId;
                line.MainUOMQuantity = ToMainQuantity(line.Quantity, line.UOMToMainNumerator, line.UOMToMainDenominator);
            }

            // AddOrUpdateAsync handles both new and kept lines, and the Id it returns ties the
            // allocations to this line.
            var savedLine = await _documentLineRepository.AddOrUpdateAsync(line);
            var lineId = savedLine.Id!.Value;

            // Allocations are pruned per line the same way lines are. Stored allocations not
            // listed by Id are deleted.
            var storedAllocations = await _documentLineAllocationRepository.GetByAsync(a => a.DocumentLineId, (Guid?)lineId);
            var keepAllocationIds = allocations.Where(a => a.Id != null).Select(a => a.Id).ToHashSet();
            foreach (var storedAllocation in storedAllocations.Where(a => !keepAllocationIds.Contains(a.Id)).ToList())
            {
                await _documentLineAllocationRepository.DeleteAsync(storedAllocation);
            }

            foreach (var allocation in allocations)
            {
                if (allocation.Product != null) allocation.ProductId = allocation.Product.Id;
                if (allocation.ProductPackaging != null) allocation.ProductPackagingId = allocation.ProductPackaging.Id;
                if (allocation.UOM != null) allocation.UOMId = allocation.UOM.Id;
                if (allocation.MainUOM != null) allocation.MainUOMId = allocation.MainUOM.Id;
                if (allocation.ProductionBatch != null) allocation.ProductionBatchId = allocation.ProductionBatch.Id;
                if (allocation.OriginLocation != null) allocation.OriginLocationId = allocation.OriginLocation.Id;
                if (allocation.DestinationLocation != null) allocation.DestinationLocationId = allocation.DestinationLocation.Id;
                if (allocation.EggSize != null) allocation.EggSizeId = allocation.EggSize.Id;
                if (allocation.OriginHandlingUnit != null) allocation.OriginHandlingUnitId = allocation.OriginHandlingUnit.Id;

                if (allocation.Lot != null)
                {
                    // A lot with an Id is used as it is. A lot without one is created, or its Id
                    // is reused from createdLots when this same instance was already created
                    // during this save.
                    allocation.LotId = allocation.Lot.Id ?? await CreateLotAsync(allocation.Lot, document, series, createdLots);
                }
                if (allocation.OutputLot != null)
                {
                    allocation.OutputLotId = allocation.OutputLot.Id ?? await CreateLotAsync(allocation.OutputLot, document, series, createdLots);
                }
                if (allocation.DestinationHandlingUnit != null)
                {
                    // Handling units follow the same rule as lots: a unit with an Id is used as it
                    // is, and a unit without one is created once per instance.
                    allocation.DestinationHandlingUnitId = allocation.DestinationHandlingUnit.Id
                        ?? await CreateHandlingUnitAsync(allocation.DestinationHandlingUnit, document, series, createdHandlingUnits);
                }

                // Product, packaging and main unit left empty on the allocation are taken from the
                // saved line.
                allocation.ProductId ??= savedLine.ProductId;
                allocation.ProductPackagingId ??= savedLine.ProductPackagingId;
                allocation.MainUOMId ??= savedLine.MainUOMId;
                // A MainUOMQuantity of zero is treated as not given and derived from Quantity and
                // the allocation's own ratio.
                if (allocation.MainUOMQuantity == 0)
                    allocation.MainUOMQuantity = ToMainQuantity(allocation.Quantity, allocation.UOMToMainNumerator, allocation.UOMToMainDenominator);
                allocation.DocumentId = documentId;
                allocation.DocumentLineId = lineId;

                await _documentLineAllocationRepository.AddOrUpdateAsync(allocation);
            }
        }
    }

    private async Task<Guid> CreateLotAsync(Lot lot, Document document, Series series, Dictionary<Lot, Guid> created)
    {
        // Repeated references to one instance return the Id created the first time.
        if (created.TryGetValue(lot, out var id)) return id;

        if (lot.LotType != null) lot.LotTypeId = lot.LotType.Id;
        if (lot.Product != null) lot.ProductId = lot.Product.Id;
        // A lot with no series takes the document's series, and that series' code feeds the
        // generated lot code.
        lot.SeriesId ??= series.Id;
        if (string.IsNullOrWhiteSpace(lot.Code))
        {
            lot.Code = LotUtil.GenerateDefaultCode(series.Code);
        }

        id = await _lotService.SaveAsync(lot);
        // Writing the Id back means a later allocation holding this instance takes its Id through
        // the ?? in SaveLinesAsync, without calling this method again.
        lot.Id = id;
        created[lot] = id;
        return id;
    }

    private async Task<Guid> CreateHandlingUnitAsync(HandlingUnit handlingUnit, Document document, Series series, Dictionary<HandlingUnit, Guid> created)
    {
        // Repeated references to one instance return the Id created the first time, so a unit
        // shared by allocations is saved once.
        if (created.TryGetValue(handlingUnit, out var id)) return id;

        if (handlingUnit.HandlingUnitType != null) handlingUnit.HandlingUnitTypeId = handlingUnit.HandlingUnitType.Id;
        handlingUnit.SeriesId ??= series.Id;

        // A unit the client only named provisionally gets a licence plate number of the series,
        // destination and day.
        if (string.IsNullOrWhiteSpace(handlingUnit.HandlingUnitIdentifier) && document.DestinationLocationId != null)
        {
            // The identifier is built only when it is blank and the document has a destination:
            // series code, document date as yyMMdd, then the number padded to four digits.
            // Example: series A and number 7 give A, six date digits, 0007. Without a destination
            // a blank identifier stays blank. An unknown destination throws and aborts the
            // document save.
            var destination = await _locationRepository.FindByIdAsync(document.DestinationLocationId.Value)
                ?? throw new Exception("Local de destino não encontrado");
            var number = await _sequenceCounterService.AllocateNextLpnNumberAsync(series, destination, document.Date);
            handlingUnit.HandlingUnitIdentifier = $"{series.Code}{document.Date:yyMMdd}{number:D4}";
        }

        // The unit is saved through the repository directly, so its created event is raised here,
        // before the surrounding document transaction commits.
        var saved = await _handlingUnitRepository.AddAsync(handlingUnit);
        await _entityEventStore.Raise(new EntityCreatedEvent<HandlingUnit, Guid>(saved.Id!.Value));
        created[handlingUnit] = saved.Id!.Value;
        return saved.Id!.Value;
    }

    #endregion

    #region Status

    /// <summary>
    /// Moves the document to the status with this code; the type must allow that status.
    /// </summary>
    public async Task SetDocumentStatusAsync(Guid documentId, string documentStatusCode)
    {
        // A transaction is started only when none is open, as in the save path.
        using var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;
        try
        {
            var document = await _documentRepository.FindByIdAsync(documentId)
                ?? throw new Exception("Documento não encontrado");
            // The status is found by code, and the document type's mappings then decide whether it
            // is allowed.
            var status = await _documentStatusRepository.FindByAsync(s => s.Code, documentStatusCode)
                ?? throw new Exception($"Estado {documentStatusCode} não encontrado");

            var mappings = await _documentTypeDocumentStatusMappingRepository.GetByAsync(m => m.DocumentTypeId, document.DocumentTypeId);
            if (!mappings.Any(m => m.DocumentStatusId == status.Id))
            {
                throw new Exception($"Estado {documentStatusCode} inválido para o tipo de documento {document.DocumentTypeCode}");
            }

            // Setting the current status again writes nothing, but the updated event below is
            // still raised.
            if (document.DocumentStatusId != status.Id)
            {
                var previousStatusId = document.DocumentStatusId;
                document.DocumentStatusId = status.Id;
                await _documentRepository.UpdateAsync(document);

                await _documentStatusChangeRepository.AddAsync(new DocumentStatusChange
                {
                    DocumentId = documentId,
                    OldDocumentStatusId = previousStatusId,
                    NewDocumentStatusId = status.Id,
                    ChangedAt = DateTime.Now
                });
            }

            if (transaction != null) await transaction.CommitAsync();
        }
        catch
        {
            if (transaction != null) await transaction.RollbackAsync();
            throw;
        }

        // Raised once the transaction has committed or, inside a caller's transaction, once this
        // work has returned.
        await _entityEventStore.Raise(new EntityUpdatedEvent<Document, Guid>(documentId));
    }

    #endregion

    #region Sync

    /// <summary>
    /// Stores documents sent by another database (terminal or server) under their own Ids, with
    /// their lines and allocations; lines and allocations they no longer hold are deleted.
    /// </summary>
    public override async Task SyncManyAsync(List<Document> documents)
    {
        // All documents are synced in one transaction unless the caller holds one, so one failure
        // undoes the whole batch.
        using var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;
        try
        {
            foreach (var document in documents)
            {
                // Lines and allocations are collected from the incoming document before its header
                // is synced.
                var lines = document.DocumentLines?.ToList() ?? [];
                var allocations = lines.SelectMany(l => l.DocumentLineAllocations ?? []).ToList();

                // SyncAsync stores the header under the Id it carries, and that Id then keys the
                // lines and allocations.
                await _documentRepository.SyncAsync(document);
                var documentId = document.Id!.Value;

                // Every allocation is tied to the document directly, which lets stale allocations
                // be found by DocumentId instead of per line.
                foreach (var line in lines) line.DocumentId = documentId;
                foreach (var allocation in allocations) allocation.DocumentId = documentId;

                // Stored lines whose Ids are not sent again are deleted before the incoming lines
                // are synced, so a document sent with no lines loses all stored lines. Their
                // allocations go in the allocation step if they are not sent again.
                var lineIds = lines.Select(l => l.Id).ToHashSet();
                foreach (var stale in (await _documentLineRepository.GetByAsync(l => l.DocumentId, (Guid?)documentId)).Where(l => !lineIds.Contains(l.Id)))
                {
                    await _documentLineRepository.DeleteAsync(stale);
                }
                await _documentLineRepository.SyncManyAsync(lines);

                var allocationIds = allocations.Select(a => a.Id).ToHashSet();
                foreach (var stale in (await _documentLineAllocationRepository.GetByAsync(a => a.DocumentId, (Guid?)documentId)).Where(a => !allocationIds.Contains(a.Id)))
                {
                    await _documentLineAllocationRepository.DeleteAsync(stale);
                }
                await _documentLineAllocationRepository.SyncManyAsync(allocations);
            }

            if (transaction != null) await transaction.CommitAsync();
        }
        catch
        {
            if (transaction != null) await transaction.RollbackAsync();
            throw;
        }

        // Events go out only after the batch has returned, with one updated event per distinct
        // document Id.
        foreach (var id in documents.Where(d => d.Id != null).Select(d => d.Id!.Value).Distinct())
        {
            await _entityEventStore.Raise(new EntityUpdatedEvent<Document, Guid>(id));
        }
    }

    #endregion

    #region Handling units

    /// <summary>
    /// Moves whole handling units to a location: one closed stock movement (MS) per location the
    /// units are in now, each allocation taking a stock level of a unit along. Returns the
    /// documents made.
    /// </summary>
    public async Task<List<Guid>> MoveHandlingUnitsAsync(Guid seriesId, Guid destinationLocationId, List<Guid> handlingUnitIds)
    {
        // Stock levels of the requested units, virtual locations included, are read with
        // includeNegative and useOperationalUom turned off.
        var stockLevels = await _inventoryRepository.GetStockLevelsAsync(
            new InventoryFilter { HandlingUnitIds = handlingUnitIds, IncludeVirtual = true },
            includeNegative: false,
            useOperationalUom: false);

        // Every movement document is created already in the closed status.
        var closedStatus = await _documentStatusRepository.FindByAsync(s => s.Code, ClosedCode)
            ?? throw new Exception("Estado fechado não encontrado");

        // With no stock levels left to move, the result is an empty list.
        var result = new List<Guid>();
        // Levels without a location, or already at the destination, are skipped, and the rest are
        // grouped by current location with one MS document per group. Example: units at L1, L1 and
        // L2 moving to L3 give two documents.
        foreach (var byLocation in stockLevels.Where(s => s.Location?.Id != null && s.Location.Id != destinationLocationId).GroupBy(s => s.Location.Id!.Value))
        {
            var document = new Document
            {
                DocumentTypeId = DocumentType.MSId,
                SeriesId = seriesId,
                DocumentStatusId = closedStatus.Id,
                Date = DateTime.Now,
                OriginLocationId = byLocation.Key,
                OriginLocationName = byLocation.First().Location.Name,
                DestinationLocationId = destinationLocationId,
                DocumentLines = []
            };

            // Within a location, levels with the same product, packaging and unit share one line
            // whose Quantity is their sum, e.g. 10 and 5 give 15. Each level keeps its own
            // allocation.
            foreach (var byProduct in byLocation.GroupBy(s => (s.Product.Id, s.ProductPackaging?.Id, s.UOM?.Id)))
            {
                var first = byProduct.First();
                decimal quantity = byProduct.Sum(s => s.Quantity);
                // Unit and main unit are the stock level's own unit with a 1/1 ratio, so main
                // quantities equal quantities. Origin and destination handling unit are the same,
                // so each unit moves whole, keeping its lot.
                var line = new DocumentLine
                {
                    ProductId = first.Product.Id,
                    ProductPackagingId = first.ProductPackaging?.Id,
                    UOMId = first.UOM?.Id,
                    MainUOMId = first.UOM?.Id,
                    Quantity = quantity,
                    MainUOMQuantity = quantity,
                    UOMToMainNumerator = 1,
                    UOMToMainDenominator = 1,
                    DocumentLineAllocations = byProduct.Select(s => new DocumentLineAllocation
                    {
                        ProductId = s.Product.Id,
                        ProductPackagingId = s.ProductPackaging?.Id,
                        UOMId = s.UOM?.Id,
                        UOMName = s.UOM?.Name ?? string.Empty,
                        UOMAbbreviation = s.UOM?.Abbreviation ?? string.Empty,
                        MainUOMId = s.UOM?.Id,
                        Quantity = s.Quantity,
                        MainUOMQuantity = s.Quantity,
                        UOMToMainNumerator = 1,
                        UOMToMainDenominator = 1,
                        LotId = s.Lot?.Id,
                        OriginLocationId = byLocation.Key,
                        DestinationLocationId = destinationLocationId,
                        OriginHandlingUnitId = s.HandlingUnit?.Id,
                        DestinationHandlingUnitId = s.HandlingUnit?.Id
                    }).ToList()
                };
                document.DocumentLines.Add(line);
            }

            // Without a caller's transaction, each document commits on its own, so a failure
            // partway leaves the earlier documents saved.
            result.Add(await SaveDocumentAsync(document));
        }

        return result;
    }

    #endregion

    #region Fulfilment

    /// <summary>
    /// For each line of the given orders, the quantity that live (not canceled) documents made
    /// from that line have delivered, in the order line's unit.
    /// </summary>
    public async Task<Dictionary<Guid, decimal>> GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds)
    {
        // Order lines of the given documents are read, then their delivered main quantities. Each
        // total is converted back into the line's unit. Lines with no deliveries map to 0, and
        // over-deliveries are not capped.
        var orderLines = await GetOrderLinesAsync(orderDocumentIds);
        var fulfilledMain = await GetFulfilledMainQuantitiesAsync(orderLines.Select(l => l.Id!.Value).ToList());

        return orderLines.ToDictionary(
            l => l.Id!.Value,
            l => ToLineUnit(l, fulfilledMain.TryGetValue(l.Id!.Value, out var q) ? q : 0m));
    }

    public async Task<Dictionary<Guid, FulfillmentStateCode>> GetFulfilmentStatesAsync(List<Guid> orderDocumentIds)
    {
        var summaries = await GetFulfilmentSummariesAsync(orderDocumentIds);
        return summaries.ToDictionary(s => s.Key, s => s.Value.FulfillmentStateCode);
    }

    /// <summary>
    /// Per order: ordered and delivered quantities (in the orders' main units) and whether
    /// nothing, part or all of it has been delivered.
    /// </summary>
    public async Task<Dictionary<Guid, FulfillmentSummary>> GetFulfilmentSummariesAsync(List<Guid> orderDocumentIds)
    {
        var orderLines = await GetOrderLinesAsync(orderDocumentIds);
        var fulfilledMain = await GetFulfilledMainQuantitiesAsync(orderLines.Select(l => l.Id!.Value).ToList());

        var result = new Dictionary<Guid, FulfillmentSummary>();
        // Each distinct id gets a summary. An id with no lines gets 0 ordered, 0 fulfilled and
        // NotFulfilled.
        foreach (var documentId in orderDocumentIds.Distinct())
        {
            var lines = orderLines.Where(l => l.DocumentId == documentId).ToList();
            decimal ordered = lines.Sum(l => l.MainUOMQuantity);
            // Per line, delivery counts only up to the ordered amount, so over-delivery on one
            // line cannot hide a shortfall on another. Example: ordered 10 and 5, delivered 12 and
            // 0, give 15 ordered and 10 fulfilled.
            decimal fulfilled = lines.Sum(l => Math.Min(l.MainUOMQuantity, fulfilledMain.TryGetValue(l.Id!.Value, out var q) ? q : 0m));

            // Nothing delivered gives NotFulfilled. Otherwise the state is Fulfilled only when
            // every line is covered, so the example above is PartiallyFulfilled.
            FulfillmentStateCode state = fulfilled <= 0m
                ? FulfillmentStateCode.NotFulfilled
                : lines.All(l => (fulfilledMain.TryGetValue(l.Id!.Value, out var q) ? q : 0m) >= l.MainUOMQuantity)
                    ? FulfillmentStateCode.Fulfilled
                    : FulfillmentStateCode.PartiallyFulfilled;

            result[documentId] = new FulfillmentSummary
            {
                FulfillmentStateCode = state,
                OrderedQuantity = ordered,
                FulfilledQuantity = fulfilled
            };
        }
        return result;
    }

    /// <summary>
    /// What customers still wait for: the undelivered part of every line of the customer orders
    /// whose status counts as outgoing demand, by promised delivery date.
    /// </summary>
    public async Task<List<OutstandingOrderDemandEntry>> GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate = null, List<Guid>? eggProductionSystemIds = null)
    {
        // Left as a query rather than loaded, so the status test below is composed into the line
        // query and runs in the database.
        var mappings = _dbContext.DocumentTypeDocumentStatusMappings.Where(m => !m.IsDeleted && m.MovesOutgoing);

        // Selects non-deleted lines with a product from live documents of type ECId whose current
        // type and status pair is mapped as outgoing. Document, customer, product and unit are
        // loaded for the result.
        var query = _dbContext.DocumentLines.AsNoTracking()
            .Include(l => l.Document).ThenInclude(d => d!.Customer)
            .Include(l => l.Product)
            .Include(l => l.UOM)
            .Where(l => !l.IsDeleted
                && l.Document != null && !l.Document.IsDeleted
                && l.Document.DocumentTypeId == DocumentType.ECId
                && mappings.Any(m => m.DocumentTypeId == l.Document.DocumentTypeId && m.DocumentStatusId == l.Document.DocumentStatusId)
                && l.ProductId != null);

        if (minPromisedDeliveryDate != null)
        {
            // Only the day part of the lower bound is used, so every line promised on that day is
            // included. Documents with no promised date do not pass this comparison.
            var from = minPromisedDeliveryDate.Value.Date;
            query = query.Where(l => l.Document!.PromisedDeliveryDate >= from);
        }
        if (eggProductionSystemIds is { Count: > 0 })
        {
            // A null or empty list applies no production-system filter, and products without a
            // production system are excluded when a list is given.
            query = query.Where(l => l.Product!.EggProductionSystemId != null && eggProductionSystemIds.Contains(l.Product.EggProductionSystemId.Value));
        }

        var lines = await query.ToListAsync();
        var fulfilledMain = await GetFulfilledMainQuantitiesAsync(lines.Select(l => l.Id!.Value).ToList());

        var result = new List<OutstandingOrderDemandEntry>();
        foreach (var line in lines)
        {
            // Outstanding is in the line's unit: Quantity minus the delivered main quantity
            // converted back. Example: 10 boxes of 12 with 60 delivered leave 10 − 5 = 5. Fully or
            // over-delivered lines are dropped.
            decimal outstanding = line.Quantity - ToLineUnit(line, fulfilledMain.TryGetValue(line.Id!.Value, out var q) ? q : 0m);
            if (outstanding <= 0m) continue;

            // The promised date falls back to the document date when unset.
            result.Add(new OutstandingOrderDemandEntry
            {
                DocumentId = line.DocumentId!.Value,
                DocumentLineId = line.Id!.Value,
                PromisedDeliveryDate = line.Document!.PromisedDeliveryDate ?? line.Document.Date,
                Customer = line.Document.Customer!,
                Product = line.Product!,
                Uom = line.UOM,
                TotalQuantity = outstanding
            });
        }
        return result;
    }

    private async Task<List<DocumentLine>> GetOrderLinesAsync(List<Guid> orderDocumentIds)
    {
        // Ids are made nullable to match DocumentId, and duplicates are removed. Deleted lines are
        // excluded.
        var ids = orderDocumentIds.Select(id => (Guid?)id).Distinct().ToList();
        return await _dbContext.DocumentLines.AsNoTracking()
            .Where(l => !l.IsDeleted && ids.Contains(l.DocumentId))
            .ToListAsync();
    }

    /// <summary>
    /// Delivered quantity (main unit) per order line: the lines of live, not canceled documents
    /// whose origin line is that order line.
    /// </summary>
    private async Task<Dictionary<Guid, decimal>> GetFulfilledMainQuantitiesAsync(List<Guid> orderLineIds)
    {
        // An empty list returns an empty dictionary without querying.
        if (orderLineIds.Count == 0) return [];
        var ids = orderLineIds.Select(id => (Guid?)id).ToList();

        // Sums, per order line, the main quantity of the lines that name it as origin. Only
        // documents that are not deleted and not canceled count, and a document with no status
        // counts.
        var rows = await _dbContext.DocumentLines.AsNoTracking()
            .Where(l => !l.IsDeleted
                && l.OriginDocumentLineId != null
                && ids.Contains(l.OriginDocumentLineId)
                && l.Document != null && !l.Document.IsDeleted
                && (l.Document.DocumentStatus == null || l.Document.DocumentStatus.Code != CanceledCode))
            .GroupBy(l => l.OriginDocumentLineId!.Value)
            .Select(g => new { OrderLineId = g.Key, Quantity = g.Sum(l => l.MainUOMQuantity) })
            .ToListAsync();

        return rows.ToDictionary(r => r.OrderLineId, r => r.Quantity);
    }

    /// <summary>
    /// A main-unit quantity in the line's own unit (main = line × numerator / denominator).
    /// </summary>
    private static decimal ToLineUnit(DocumentLine line, decimal mainQuantity)
    {
        // A zero numerator would divide by zero, so the quantity is returned unchanged. Example:
        // numerator 12 and denominator 1, a line unit of 12 main units, turn 30 main into 30 × 1 /
        // 12 = 2.5.
        if (line.UOMToMainNumerator == 0) return mainQuantity;
        return mainQuantity * line.UOMToMainDenominator / line.UOMToMainNumerator;
    }

    #endregion

    /// <summary>
    /// The inverse of ToLineUnit: quantity × numerator / denominator, e.g. 3 with 12/1 gives 36. A
    /// zero denominator leaves the quantity unchanged.
    /// </summary>
    private static decimal ToMainQuantity(decimal quantity, long numerator, long denominator) =>
        denominator == 0 ? quantity : quantity * numerator / denominator;
}
