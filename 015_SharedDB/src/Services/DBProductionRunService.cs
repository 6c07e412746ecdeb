/*
 * Drives an egg grader's production run through its life on top of repositories and one EF Core
 * context. It covers saving the header, supplies in feeding order, run products and their states,
 * daily production batches, box label events, pallet bookings and stock moves to and from the
 * line. Child rows fetched by id are checked against the given run, and most changing methods end
 * by raising an updated event for the run once their work is done. Multi-row changes go through
 * InTransactionAsync, which joins a transaction already open on the context. Starting products, or
 * adding a supply to a running run, calls EnsureOpenBatchesAsync, which creates the batches that
 * boxes and pallets are later recorded against. Stock effects are saved as documents through the
 * document service: finished LP documents for pallets and closed MS documents for moves.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Registries;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// A production run is an egg grader's working session: raw eggs are fed from supplies (lots of
/// producer sites, in order), the grader packs products (run products, with their BOM and
/// packaging) in production batches (one per production system and day, which give the trade lot
/// code), boxes are labeled and confirmed one by one and pallets of finished product are booked
/// into the run's destination. Packing material and consumables are replenished into the run's
/// line (its origin location) and returned from it. Every stock effect is a document.
/// </summary>
public class DBProductionRunService : IProductionRunService
{
    /// <summary>
    /// These are the codes of run statuses, product states, supply statuses and document statuses,
    /// looked up by code in their repositories. They must equal the stored codes exactly. The run
    /// in-progress code and the product in-progress code are spelled differently because they live
    /// in different tables.
    /// </summary>
    private const string RunOpen = "open";
    private const string RunInProgress = "in_progress";
    private const string RunFinished = "finished";
    private const string StateDraft = "draft";
    private const string StateInProgress = "inProgress";
    private const string StatePaused = "paused";
    private const string StateFinished = "finished";
    private const string SupplyWaiting = "waiting";
    private const string SupplyActive = "active";
    private const string SupplyFinished = "finished";
    private const string DocumentClosed = "closed";
    private const string DocumentFinished = "finished";
    /// <summary>
    /// The same extension digit goes to the SSCC counter and to Gs1Util.BuildSscc, so each number
    /// is drawn and each code is built for that one digit.
    /// </summary>
    private const int BoxSsccExtensionDigit = 0;

    private readonly AppDbContext _dbContext;
    private readonly IDocumentService _documentService;
    private readonly IDocumentStatusRepository _documentStatusRepository;
    private readonly IHandlingUnitRepository _handlingUnitRepository;
    private readonly IInventoryRepository _inventoryRepository;
    private readonly ILotRepository _lotRepository;
    private readonly IProductionBatchRepository _productionBatchRepository;
    private readonly IProductionRunRepository _productionRunRepository;
    private readonly IProductionRunBoxRepository _productionRunBoxRepository;
    private readonly IProductionRunProductRepository _productionRunProductRepository;
    private readonly IProductionRunProductBatchRepository _productionRunProductBatchRepository;
    private readonly IProductionRunStatusRepository _productionRunStatusRepository;
    private readonly IProductionRunSupplyRepository _productionRunSupplyRepository;
    private readonly IProductionRunSupplyBatchRepository _productionRunSupplyBatchRepository;
    private readonly IProductionRunSupplyStatusRepository _productionRunSupplyStatusRepository;
    private readonly IProductionStateRepository _productionStateRepository;
    private readonly IProductRepository _productRepository;
    private readonly ISequenceCounterService _sequenceCounterService;
    private readonly ISeriesRepository _seriesRepository;
    private readonly ITerminalRepository _terminalRepository;
    private readonly ITradeLotRepository _tradeLotRepository;
    private readonly IEntityEventStore _entityEventStore;
    /// <summary>
    /// The registry is built here rather than injected. FindTradeLotCodeAlgorithmAsync picks an
    /// algorithm from it by Key.
    /// </summary>
    private readonly TradeLotCodeAlgorithmRegistry _tradeLotCodeAlgorithmRegistry = new();

    public DBProductionRunService(
        AppDbContext dbContext,
        IDocumentService documentService,
        IDocumentStatusRepository documentStatusRepository,
        IHandlingUnitRepository handlingUnitRepository,
        IInventoryRepository inventoryRepository,
        ILotRepository lotRepository,
        IProductionBatchRepository productionBatchRepository,
        IProductionRunRepository productionRunRepository,
        IProductionRunBoxRepository productionRunBoxRepository,
        IProductionRunProductRepository productionRunProductRepository,
        IProductionRunProductBatchRepository productionRunProductBatchRepository,
        IProductionRunStatusRepository productionRunStatusRepository,
        IProductionRunSupplyRepository productionRunSupplyRepository,
        IProductionRunSupplyBatchRepository productionRunSupplyBatchRepository,
        IProductionRunSupplyStatusRepository productionRunSupplyStatusRepository,
        IProductionStateRepository productionStateRepository,
        IProductRepository productRepository,
        ISequenceCounterService sequenceCounterService,
        ISeriesRepository seriesRepository,
        ITerminalRepository terminalRepository,
        ITradeLotRepository tradeLotRepository,
        IEntityEventStore entityEventStore)
    {
        _dbContext = dbContext;
        _documentService = documentService;
        _documentStatusRepository = documentStatusRepository;
        _handlingUnitRepository = handlingUnitRepository;
        _inventoryRepository = inventoryRepository;
        _lotRepository = lotRepository;
        _productionBatchRepository = productionBatchRepository;
        _productionRunRepository = productionRunRepository;
        _productionRunBoxRepository = productionRunBoxRepository;
        _productionRunProductRepository = productionRunProductRepository;
        _productionRunProductBatchRepository = productionRunProductBatchRepository;
        _productionRunStatusRepository = productionRunStatusRepository;
        _productionRunSupplyRepository = productionRunSupplyRepository;
        _productionRunSupplyBatchRepository = productionRunSupplyBatchRepository;
        _productionRunSupplyStatusRepository = productionRunSupplyStatusRepository;
        _productionStateRepository = productionStateRepository;
        _productRepository = productRepository;
        _sequenceCounterService = sequenceCounterService;
        _seriesRepository = seriesRepository;
        _terminalRepository = terminalRepository;
        _tradeLotRepository = tradeLotRepository;
        _entityEventStore = entityEventStore;
    }

    #region Reads

    public async Task<ProductionRun?> FindByIdAsync(Guid id, string[]? includes = null)
        => await _productionRunRepository.FindByIdAsync(id, includes);

    public async Task<ProductionRun?> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
        => await _productionRunRepository.FindUnfinishedByEggGraderIdAsync(eggGraderId, includes);

    /// <summary>
    /// Deleted runs are left out unless includeDeleted is true.
    /// </summary>
    public async Task<List<ProductionRun>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        => await _productionRunRepository.GetAllAsync(includes, includeDeleted);

    public async Task<List<ProductionRun>> GetUnfinishedAsync(string[]? includes = null)
        => await _productionRunRepository.GetUnfinishedAsync(includes);

    /// <summary>
    /// A grader is committed while it has an unfinished run that is producing (in progress, or
    /// with a product in progress): its lanes and tracks must not change then.
    /// </summary>
    public async Task<bool> IsEggGraderCommittedAsync(Guid eggGraderId)
    {
        // Only the one unfinished run the repository returns for the grader is considered. Its
        // status is loaded with it so the in-progress test needs no second query.
        var run = await _productionRunRepository.FindUnfinishedByEggGraderIdAsync(eggGraderId, [nameof(ProductionRun.ProductionRunStatus)]);
        if (run == null) return false;
        if (run.ProductionRunStatus?.Code == RunInProgress) return true;

        // A run that is not itself in progress still counts as committed when any of its products
        // is in progress. With no products the result is false.
        var inProgress = await StateIdAsync(StateInProgress);
        return (await _productionRunProductRepository.GetByAsync(p => p.ProductionRunId, run.Id))
            .Any(p => p.ProductionStateId == inProgress);
    }

    #endregion

    #region Run

    /// <summary>
    /// Saves the run header; a new run starts open, today, at the grader's packing centre. Supplies
    /// and products it carries are saved with it.
    /// </summary>
    public async Task<Guid> SaveAsync(ProductionRun productionRun)
    {
        ArgumentNullException.ThrowIfNull(productionRun);
        bool isNew = productionRun.Id == null;

        // Navigation objects win over the raw foreign keys. The grader's packing centre fills
        // PackingCenterLocationId only when it is empty.
        if (productionRun.EggGrader != null)
        {
            productionRun.EggGraderId = productionRun.EggGrader.Id;
            productionRun.PackingCenterLocationId ??= productionRun.EggGrader.PackingCenterLocationId;
        }
        // This runs after the grader step, so an explicit PackingCenterLocation overrides both the
        // given id and the grader's default.
        if (productionRun.PackingCenterLocation != null) productionRun.PackingCenterLocationId = productionRun.PackingCenterLocation.Id;
        if (productionRun.OriginLocation != null) productionRun.OriginLocationId = productionRun.OriginLocation.Id;
        if (productionRun.DestinationLocation != null) productionRun.DestinationLocationId = productionRun.DestinationLocation.Id;
        if (productionRun.ProductionRunStatus != null) productionRun.ProductionRunStatusId = productionRun.ProductionRunStatus.Id;

        // A new run gets status open unless one was given, and Date today and StartDateTime now
        // when left at default(DateTime). The status lookup comes before the transaction, so a
        // missing open status throws before anything is written.
        if (isNew)
        {
            productionRun.ProductionRunStatusId ??= await RunStatusIdAsync(RunOpen);
            if (productionRun.Date == default) productionRun.Date = DateTime.Today;
            if (productionRun.StartDateTime == default) productionRun.StartDateTime = DateTime.Now;
        }

        // Children are copied into lists before the header is saved, then saved row by row.
        var supplies = productionRun.ProductionRunSupplies?.ToList() ?? [];
        var products = productionRun.ProductionRunProducts?.ToList() ?? [];

        Guid runId = await InTransactionAsync(async () =>
        {
            var saved = isNew
                ? await _productionRunRepository.AddAsync(productionRun)
                : await _productionRunRepository.UpdateAsync(productionRun);
            var id = saved.Id!.Value;

            foreach (var supply in supplies)
            {
                // Each child takes the saved header's id, which for a new run exists only after
                // the add.
                supply.ProductionRunId = id;
                await SaveSupplyRowAsync(supply);
            }
            foreach (var product in products)
            {
                product.ProductionRunId = id;
                await SaveProductRowAsync(product);
            }
            return id;
        });

        // Events are raised after the transaction returns, so a rolled-back save raises none.
        if (isNew) await _entityEventStore.Raise(new EntityCreatedEvent<ProductionRun, Guid>(runId));
        else await RaiseUpdatedAsync(runId);
        return runId;
    }

    public async Task DeleteAsync(Guid productionRunId)
    {
        // The deleted event follows only when the repository reports a deletion, so an unknown id
        // passes silently.
        if (await _productionRunRepository.DeleteAsync(productionRunId))
        {
            await _entityEventStore.Raise(new EntityDeletedEvent<ProductionRun, Guid>(productionRunId));
        }
    }

    /// <summary>
    /// Ends the run: optionally returns what is left on the line, closes its open batches,
    /// finishes its products and marks it finished.
    /// </summary>
    public async Task FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments)
    {
        // Returns run before, and outside, the transaction below. Each return is its own stock
        // document, so a later failure in finalizing does not undo them unless the caller holds a
        // transaction.
        if (returnAllReplenishments)
        {
            await ReturnAllReplenishmentsAsync(productionRunId);
        }

        await InTransactionAsync(async () =>
        {
            var run = await GetRunAsync(productionRunId);
            // One timestamp closes the open batches and ends the run, so their end times match.
            var now = DateTime.Now;

            // Only batches with no end time are closed; batches already finished keep their own
            // time.
            foreach (var batch in await _productionBatchRepository.GetByAsync(b => b.ProductionRunId, run.Id))
            {
                if (batch.EndDateTime == null)
                {
                    batch.EndDateTime = now;
                    await _productionBatchRepository.UpdateAsync(batch);
                }
            }

            // Every product whose state is not finished is moved to finished, whatever state it
            // had.
            var finishedState = await StateIdAsync(StateFinished);
            foreach (var product in await _productionRunProductRepository.GetByAsync(p => p.ProductionRunId, run.Id))
            {
                if (product.ProductionStateId != finishedState)
                {
                    product.ProductionStateId = finishedState;
                    await _productionRunProductRepository.UpdateAsync(product);
                }
            }

            // The run status lookup throws if the finished code is missing, and that rolls back
            // the batch and product changes above.
            run.ProductionRunStatusId = await RunStatusIdAsync(RunFinished);
            run.EndDateTime = now;
            await _productionRunRepository.UpdateAsync(run);
            return true;
        });

        await RaiseUpdatedAsync(productionRunId);
    }

    #endregion

    #region Supplies

    public async Task AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply)
    {
        var run = await GetRunAsync(productionRunId);
        // Stored supplies are read only to compute the next sort order.
        var supplies = await _productionRunSupplyRepository.GetByAsync(s => s.ProductionRunId, run.Id);

        productionRunSupply.ProductionRunId = run.Id;
        // The sort order is one past the highest stored, or 1 for the first supply: stored 1, 2
        // and 5 give 6. The status defaults to waiting when none is set.
        productionRunSupply.SortOrder = supplies.Count == 0 ? 1 : supplies.Max(s => s.SortOrder) + 1;
        productionRunSupply.ProductionRunSupplyStatusId ??= await SupplyStatusIdAsync(SupplyWaiting);
        await SaveSupplyRowAsync(productionRunSupply);

        // A run already producing gets the batches and supply batches the new supply needs.
        if (run.ProductionRunStatusId == await RunStatusIdAsync(RunInProgress))
        {
            await EnsureOpenBatchesAsync(run);
        }

        await RaiseUpdatedAsync(productionRunId);
    }

    public async Task RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        var supply = await GetSupplyAsync(productionRunId, productionRunSupplyId);
        await _productionRunSupplyRepository.DeleteAsync(supply);
        await RaiseUpdatedAsync(productionRunId);
    }

    /// <summary>
    /// Makes this supply the one feeding the grader; the supply that was active is finished.
    /// </summary>
    public async Task ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await InTransactionAsync(async () =>
        {
            // The target must belong to this run or the call throws before any status changes.
            var target = await GetSupplyAsync(productionRunId, productionRunSupplyId);
            var active = await SupplyStatusIdAsync(SupplyActive);
            var finished = await SupplyStatusIdAsync(SupplyFinished);

            // Every other active supply of the run is finished, so exactly one is active
            // afterwards. The target becomes active whatever its previous status, a finished one
            // included.
            foreach (var supply in await _productionRunSupplyRepository.GetByAsync(s => s.ProductionRunId, (Guid?)productionRunId))
            {
                if (supply.Id != target.Id && supply.ProductionRunSupplyStatusId == active)
                {
                    supply.ProductionRunSupplyStatusId = finished;
                    await _productionRunSupplyRepository.UpdateAsync(supply);
                }
            }

            target.ProductionRunSupplyStatusId = active;
            await _productionRunSupplyRepository.UpdateAsync(target);
            return true;
        });

        await RaiseUpdatedAsync(productionRunId);
    }

    public async Task MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId)
        => await MoveSupplyAsync(productionRunId, productionRunSupplyId, -1);

    public async Task MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId)
        => await MoveSupplyAsync(productionRunId, productionRunSupplyId, 1);

    /// <summary>
    /// Swaps the supply's place in the feeding order with its neighbour.
    /// </summary>
    private async Task MoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId, int step)
    {
        await InTransactionAsync(async () =>
        {
            var supplies = (await _productionRunSupplyRepository.GetByAsync(s => s.ProductionRunId, (Guid?)productionRunId))
                .OrderBy(s => s.SortOrder).ToList();
            // Supplies are ordered by SortOrder, and an id not in this run throws.
            int index = supplies.FindIndex(s => s.Id == productionRunSupplyId);
            if (index < 0) throw new Exception("Abastecimento não encontrado");

            // step is -1 for up and 1 for down. Example: stored orders 1, 1, 3 with the second
            // moved up are renumbered 1, 2, 3 and then swapped to 2, 1, 3.
            int other = index + step;
            // Moving the first up or the last down changes nothing and returns false, yet the run
            // still raises its updated event.
            if (other < 0 || other >= supplies.Count) return false;

            // Renumber first so equal sort orders still swap.
            for (int i = 0; i < supplies.Count; i++) supplies[i].SortOrder = i + 1;
            (supplies[index].SortOrder, supplies[other].SortOrder) = (supplies[other].SortOrder, supplies[index].SortOrder);

            // Every supply is saved, not only the two swapped, since renumbering can change the
            // others.
            foreach (var supply in supplies)
            {
                await _productionRunSupplyRepository.UpdateAsync(supply);
            }
            return true;
        });

        await RaiseUpdatedAsync(productionRunId);
    }

    private async Task SaveSupplyRowAsync(ProductionRunSupply supply)
    {
        // As in SaveAsync, navigation ids win over the foreign keys before the insert or update.
        if (supply.EggProducerSite != null) supply.EggProducerSiteId = supply.EggProducerSite.Id;
        if (supply.Supplier != null) supply.SupplierId = supply.Supplier.Id;
        if (supply.Pavillion != null) supply.PavillionId = supply.Pavillion.Id;
        if (supply.ProductionRunSupplyStatus != null) supply.ProductionRunSupplyStatusId = supply.ProductionRunSupplyStatus.Id;
        await _productionRunSupplyRepository.AddOrUpdateAsync(supply);
    }

    #endregion

    #region Products

    public async Task AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
    {
        var run = await GetRunAsync(productionRunId);
        productionRunProduct.ProductionRunId = run.Id;
        // A new run product starts as draft unless a state was given.
        productionRunProduct.ProductionStateId ??= await StateIdAsync(StateDraft);
        await SaveProductRowAsync(productionRunProduct);
        await RaiseUpdatedAsync(productionRunId);
    }

    public async Task UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
    {
        // Only the run's existence is checked. The product row is then assigned to this run,
        // whatever run it had before.
        await GetRunAsync(productionRunId);
        productionRunProduct.ProductionRunId = productionRunId;
        await SaveProductRowAsync(productionRunProduct);
        await RaiseUpdatedAsync(productionRunId);
    }

    public async Task RemoveProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        // The product must belong to this run, otherwise this throws as not found.
        var product = await GetRunProductAsync(productionRunId, productionRunProductId);
        await _productionRunProductRepository.DeleteAsync(product);
        await RaiseUpdatedAsync(productionRunId);
    }

    /// <summary>
    /// Puts the product in production; the run is then in progress and has an open batch for
    /// each production system it is fed with.
    /// </summary>
    public async Task StartProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        // Product state, run status and open batches change in one transaction, so a failure
        // leaves the product unstarted.
        await InTransactionAsync(async () =>
        {
            var product = await GetRunProductAsync(productionRunId, productionRunProductId);
            await StartProductRowAsync(product);
            await StartRunAsync(productionRunId);
            return true;
        });
        await RaiseUpdatedAsync(productionRunId);
    }

    public async Task StartAllProductsAsync(Guid productionRunId)
    {
        await InTransactionAsync(async () =>
        {
            var finished = await StateIdAsync(StateFinished);
            var inProgress = await StateIdAsync(StateInProgress);
            foreach (var product in await _productionRunProductRepository.GetByAsync(p => p.ProductionRunId, (Guid?)productionRunId))
            {
                // Products that are neither finished nor in progress are started. The run is
                // started and its batches ensured even when no product changed.
                if (product.ProductionStateId != finished && product.ProductionStateId != inProgress)
                {
                    await StartProductRowAsync(product);
                }
            }
            await StartRunAsync(productionRunId);
            return true;
        });
        await RaiseUpdatedAsync(productionRunId);
    }

    public async Task PauseProductAsync(Guid productionRunId, Guid productionRunProductId)
        => await SetProductStateAsync(productionRunId, productionRunProductId, StatePaused);

    public async Task FinishProductAsync(Guid productionRunId, Guid productionRunProductId)
        => await SetProductStateAsync(productionRunId, productionRunProductId, StateFinished);

    private async Task SetProductStateAsync(Guid productionRunId, Guid productionRunProductId, string stateCode)
    {
        var product = await GetRunProductAsync(productionRunId, productionRunProductId);
        // The current state is not checked, so any state can be set. No transaction and no batch
        // change follows.
        product.ProductionStateId = await StateIdAsync(stateCode);
        await _productionRunProductRepository.UpdateAsync(product);
        await RaiseUpdatedAsync(productionRunId);
    }

    private async Task StartProductRowAsync(ProductionRunProduct product)
    {
        product.ProductionStateId = await StateIdAsync(StateInProgress);
        // StartDate is kept when already set, so resuming a paused product keeps its first start.
        product.StartDate ??= DateTime.Now;
        await _productionRunProductRepository.UpdateAsync(product);
    }

    private async Task StartRunAsync(Guid productionRunId)
    {
        // The run is read again here, so the status test sees the stored value.
        var run = await GetRunAsync(productionRunId);
        var inProgress = await RunStatusIdAsync(RunInProgress);
        // The status is written only when it changes. Open batches are ensured on every start,
        // which opens today's batches on the first start of a new day.
        if (run.ProductionRunStatusId != inProgress)
        {
            run.ProductionRunStatusId = inProgress;
            await _productionRunRepository.UpdateAsync(run);
        }
        await EnsureOpenBatchesAsync(run);
    }

    private async Task SaveProductRowAsync(ProductionRunProduct product)
    {
        // Navigation ids win over the foreign keys before the insert or update.
        if (product.Product != null) product.ProductId = product.Product.Id;
        if (product.BOM != null) product.BOMId = product.BOM.Id;
        if (product.ProductPackaging != null) product.ProductPackagingId = product.ProductPackaging.Id;
        if (product.NextProductPackaging != null) product.NextProductPackagingId = product.NextProductPackaging.Id;
        if (product.ProductionState != null) product.ProductionStateId = product.ProductionState.Id;
        if (product.ProductionOrderDocument != null) product.ProductionOrderDocumentId = product.ProductionOrderDocument.Id;
        await _productionRunProductRepository.AddOrUpdateAsync(product);
    }

    #endregion

    #region Batches

    /// <summary>
    /// Every production system fed by the run's supplies has an open batch of today: its code
    /// comes from the series, date and system, its lot number from the day's lot sequence, its trade
    /// lot code from the algorithm of the grader's main production terminal (the batch code when it
    /// has none or the supply no producer code); each supply has its supply batch in the open batch
    /// of its system.
    /// </summary>
    private async Task EnsureOpenBatchesAsync(ProductionRun run)
    {
        // Supplies load their producer site and lot, which supply the production system, producer
        // code and dates for new batches.
        var supplies = await _productionRunSupplyRepository.GetByAsync(s => s.ProductionRunId, run.Id,
            [nameof(ProductionRunSupply.EggProducerSite), nameof(ProductionRunSupply.Lot)]);
        var batches = await _productionBatchRepository.GetByAsync(b => b.ProductionRunId, run.Id);
        var series = await GetRunSeriesAsync(run);
        // One date value is used for the batch test, the lot sequence and the new batches, so they
        // agree even across midnight.
        var today = DateTime.Today;

        // A supply's own production system wins over its site's. Supplies with neither get no
        // batch and no supply batch.
        foreach (var bySystem in supplies
                     .Where(s => (s.EggProductionSystemId ?? s.EggProducerSite?.EggProductionSystemId) != null)
                     .GroupBy(s => (s.EggProductionSystemId ?? s.EggProducerSite!.EggProductionSystemId)!.Value))
        {
            // Only an unfinished batch of this system dated today counts. An unfinished batch of
            // an earlier day does not, so a new batch is added beside it and the old one stays
            // open.
            if (batches.Any(b => b.EggProductionSystemId == bySystem.Key && b.EndDateTime == null && b.ProductionDate.Date == today))
            {
                continue;
            }

            // FirstAsync throws when the system row is missing.
            var system = await _dbContext.EggProductionSystems.AsNoTracking().FirstAsync(s => s.Id == bySystem.Key);
            // The first supply in feeding order gives the producer code, lay date and best-before
            // date of the new batch.
            var supply = bySystem.OrderBy(s => s.SortOrder).First();
            // A lot sequence number is drawn for today only when a batch is created; skipped
            // systems draw none.
            var sequence = await _sequenceCounterService.AllocateNextLotNumberAsync(today);
            var batchCode = LotUtil.GenerateProductionCode(series.Code, today, system.Code);
            // The producer code comes from the site, else the lot, else empty. A blank code, or no
            // algorithm, makes the trade lot code the batch code.
            var eggProducerCode = supply.EggProducerSite?.Code ?? supply.Lot?.EggProducerCode ?? string.Empty;
            // The algorithm is looked up once for each new batch.
            var algorithm = await FindTradeLotCodeAlgorithmAsync(run);

            // The saved batch joins the list so the supply-batch loop below sees it.
            batches.Add(await _productionBatchRepository.AddAsync(new ProductionBatch
            {
                SeriesId = series.Id,
                ProductionRunId = run.Id,
                ProductionDate = today,
                LotSequenceNumber = sequence,
                BatchCode = batchCode,
                TradeLotCode = algorithm == null || string.IsNullOrWhiteSpace(eggProducerCode)
                    ? batchCode
                    : await algorithm.GenerateAsync(new TradeLotContext { ProductionDate = today, EggProducerCode = eggProducerCode }),
                StartDateTime = DateTime.Now,
                PackingCenterLocationId = run.PackingCenterLocationId,
                EggProductionSystemId = bySystem.Key,
                EggProducerCode = eggProducerCode,
                LayDate = supply.LayDate ?? supply.Lot?.LayDate,
                BestBeforeDate = supply.Lot?.BestBeforeDate
            }));
        }

        // Each supply records its cracked and dirty eggs per open batch of its production system.
        var supplyBatches = await _dbContext.ProductionRunSupplyBatches.AsNoTracking()
            .Where(sb => !sb.IsDeleted && sb.ProductionRunSupply != null && sb.ProductionRunSupply.ProductionRunId == run.Id)
            .Select(sb => new { sb.ProductionRunSupplyId, sb.ProductionBatchId })
            .ToListAsync();
        // Existing supply-batch pairs are read once, without tracking, and only missing pairs are
        // added. Every unfinished batch is covered, earlier days' included. Example: two supplies
        // of one system, one open batch and one link already present give one new supply batch.
        foreach (var batch in batches.Where(b => b.EndDateTime == null))
        {
            foreach (var supply in supplies.Where(s => (s.EggProductionSystemId ?? s.EggProducerSite?.EggProductionSystemId) == batch.EggProductionSystemId))
            {
                if (supplyBatches.Any(sb => sb.ProductionRunSupplyId == supply.Id && sb.ProductionBatchId == batch.Id)) continue;
                await _productionRunSupplyBatchRepository.AddAsync(new ProductionRunSupplyBatch
                {
                    ProductionRunSupplyId = supply.Id,
                    ProductionBatchId = batch.Id
                });
            }
        }
    }

    /// <summary>
    /// The trade lot code algorithm (Terminal.TradeLotCodeAlgorithmKey) of the grader's main
    /// production terminal; null when it has none.
    /// </summary>
    private async Task<ITradeLotCodeAlgorithm?> FindTradeLotCodeAlgorithmAsync(ProductionRun run)
    {
        // All main production terminals are read and filtered in memory, and the first of this
        // grader with a non-blank key wins. The result is null when there is no such terminal or
        // no registered algorithm has that key.
        var terminals = await _terminalRepository.GetAllAsync(filter: new TerminalFilter { IsMainProductionTerminal = true });
        var key = terminals.FirstOrDefault(t => t.EggGraderId == run.EggGraderId && !string.IsNullOrWhiteSpace(t.TradeLotCodeAlgorithmKey))?.TradeLotCodeAlgorithmKey;
        return key == null ? null : _tradeLotCodeAlgorithmRegistry.GetAll().FirstOrDefault(a => a.Key == key);
    }

    /// <summary>
    /// Gives the batch another trade lot code; the batch's finished-product lots follow it.
    /// </summary>
    public async Task ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId, string newTradeLotCode)
    {
        // The code is checked and trimmed before any transaction opens; blank input throws.
        if (string.IsNullOrWhiteSpace(newTradeLotCode)) throw new Exception("Código de lote comercial inválido");
        var code = newTradeLotCode.Trim();

        await InTransactionAsync(async () =>
        {
            var batch = await GetBatchAsync(productionRunId, productionBatchId);
            batch.TradeLotCode = code;
            await _productionBatchRepository.UpdateAsync(batch);

            // The batch's lots take the new code and the trade lot of that code, which is found or
            // made only when a lot exists. The trade lot they leave is not changed.
            var lots = await _lotRepository.GetByAsync(l => l.ProductionBatchId, batch.Id);
            if (lots.Count > 0)
            {
                var tradeLotId = await GetOrCreateTradeLotAsync(code, batch.ProductionDate, batch.EggProducerCode);
                foreach (var lot in lots)
                {
                    lot.Code = code;
                    lot.TradeLotId = tradeLotId;
                    await _lotRepository.UpdateAsync(lot);
                }
            }
            return true;
        });

        // Both events follow the commit, so a rollback raises none.
        await _entityEventStore.Raise(new EntityUpdatedEvent<ProductionBatch, Guid>(productionBatchId));
        await RaiseUpdatedAsync(productionRunId);
    }

    /// <summary>
    /// The trade lot with this code; made on first use, of the producer type of the batch's producer.
    /// </summary>
    private async Task<Guid> GetOrCreateTradeLotAsync(string code, DateTime productionDate, string? eggProducerCode)
    {
        // Trade lots are matched by code alone, so an existing one is returned as it is, whatever
        // its production date.
        var existing = await _tradeLotRepository.FindByAsync(t => t.Code, code);
        if (existing != null) return existing.Id!.Value;

        // The producer type comes from the non-deleted site with that producer code. With no code
        // or no site, it is the type's default value.
        var site = string.IsNullOrWhiteSpace(eggProducerCode)
            ? null
            : await _dbContext.EggProducerSites.AsNoTracking().FirstOrDefaultAsync(s => !s.IsDeleted && s.Code == eggProducerCode);
        var tradeLot = await _tradeLotRepository.AddAsync(new TradeLot
        {
            Code = code,
            ProductionDate = productionDate,
            EggProducerTypeCode = site?.EggProducerTypeCode ?? default
        });
        return tradeLot.Id!.Value;
    }

    public async Task SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value)
        => await UpdateBatchAsync(productionRunId, productionBatchId, b => b.IsAwaitingConfirmation = value);

    public async Task ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId)
        => await UpdateBatchAsync(productionRunId, productionBatchId, b => b.FinishedGoodsConfirmed = true);

    public async Task ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId)
        => await UpdateBatchAsync(productionRunId, productionBatchId, b => b.ByproductsConfirmed = true);

    /// <summary>
    /// Closes the batch (its end time); a new batch opens when production goes on.
    /// </summary>
    public async Task FinishBatchAsync(Guid productionRunId, Guid productionBatchId)
        => await UpdateBatchAsync(productionRunId, productionBatchId, b =>
        {
            // An end time already set is kept. Nothing here opens the next batch; that happens on
            // the next EnsureOpenBatchesAsync.
            b.EndDateTime ??= DateTime.Now;
            b.IsAwaitingConfirmation = false;
        });

    /// <summary>
    /// Records the cracked and dirty eggs that a supply gave in a batch.
    /// </summary>
    public async Task ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)
    {
        // This checks only that the batch belongs to the run; the supply batch must then belong to
        // that batch.
        await GetBatchAsync(productionRunId, productionBatchId);

        var supplyBatch = await _productionRunSupplyBatchRepository.FindByIdAsync(productionRunSupplyBatchId)
            ?? throw new Exception("Lote de abastecimento não encontrado");
        if (supplyBatch.ProductionBatchId != productionBatchId) throw new Exception("Lote de abastecimento não pertence ao lote de produção");

        // The quantities replace what was recorded rather than adding to it.
        supplyBatch.CrackedQuantity = crackedQuantity;
        supplyBatch.DirtyQuantity = dirtyQuantity;
        await _productionRunSupplyBatchRepository.UpdateAsync(supplyBatch);

        await RaiseUpdatedAsync(productionRunId);
    }

    /// <summary>
    /// The batch must belong to the run. The change is applied in memory and saved without a
    /// transaction, then both the batch and the run raise updated events.
    /// </summary>
    private async Task UpdateBatchAsync(Guid productionRunId, Guid productionBatchId, Action<ProductionBatch> change)
    {
        var batch = await GetBatchAsync(productionRunId, productionBatchId);
        change(batch);
        await _productionBatchRepository.UpdateAsync(batch);
        await _entityEventStore.Raise(new EntityUpdatedEvent<ProductionBatch, Guid>(productionBatchId));
        await RaiseUpdatedAsync(productionRunId);
    }

    #endregion

    #region Boxes

    /// <summary>
    /// The grader reports a box label printed: the box is recorded under the batch and the run
    /// product whose product or packaging has the GTIN.
    /// </summary>
    public async Task<Guid> ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
    {
        // The run is the grader's unfinished one, so a box reported with no run under way throws.
        var (run, batch) = await FindRunAndBatchAsync(eggGraderId, productionBatchCode);
        await RecordBoxAsync(run, batch, gtin, boxCode, labeled: true, confirmed: false, isManual: false);
        return run.Id!.Value;
    }

    /// <summary>
    /// The grader reports a box finished (labeled box passed the check): the box counts as produced.
    /// </summary>
    public async Task<Guid> ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
    {
        var (run, batch) = await FindRunAndBatchAsync(eggGraderId, productionBatchCode);
        // Confirming also sets a missing label time, so a box confirmed without a label report
        // counts as both reported and produced.
        await RecordBoxAsync(run, batch, gtin, boxCode, labeled: false, confirmed: true, isManual: false);
        return run.Id!.Value;
    }

    public async Task<string> ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        var run = await GetRunAsync(productionRunId);
        var batch = await GetBatchAsync(productionRunId, productionBatchId);
        // The manual code comes from the repository. The box is labeled and confirmed in one step
        // and counted as both reported and produced.
        var boxCode = await _productionRunBoxRepository.GetNextManualBoxCodeAsync();
        await RecordBoxAsync(run, batch, gtin, boxCode, labeled: true, confirmed: true, isManual: true);
        return boxCode;
    }

    /// <summary>
    /// Prints labels ahead: per box a handling unit with a new SSCC of the company's GS1 prefix (no
    /// stock, no supply consumed) and a manual box of that code, labeled and not yet confirmed.
    /// </summary>
    public async Task<List<string>> PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity)
    {
        var run = await GetRunAsync(productionRunId);
        var batch = await GetBatchAsync(productionRunId, productionBatchId);
        var series = await GetRunSeriesAsync(run);
        // The GS1 prefix is the one of the first non-deleted company, or empty when there is none.
        // An invalid prefix throws before any number is drawn.
        var gs1Prefix = (await _dbContext.Companies.AsNoTracking().FirstOrDefaultAsync(c => !c.IsDeleted))?.GS1Prefix ?? string.Empty;
        if (!Gs1Util.ValidateGs1CompanyPrefix(gs1Prefix)) throw new Exception("Empresa sem prefixo GS1 válido");
        // The pallet handling-unit type, when present, types every preprinted unit; otherwise the
        // units are untyped.
        var palletType = await _dbContext.HandlingUnitTypes.AsNoTracking().FirstOrDefaultAsync(t => !t.IsDeleted && t.Code == HandlingUnitType.PalletCode);

        var codes = new List<string>();
        // One SSCC is made per box, and a quantity of zero or less returns an empty list. Each box
        // and its handling unit are saved separately, so a failure partway keeps the boxes already
        // made unless the caller holds a transaction.
        for (int i = 0; i < quantity; i++)
        {
            var number = await _sequenceCounterService.AllocateNextSsccNumberAsync(gs1Prefix, BoxSsccExtensionDigit);
            var boxCode = Gs1Util.BuildSscc(BoxSsccExtensionDigit, gs1Prefix, number);
            await RecordBoxAsync(run, batch, gtin, boxCode, labeled: true, confirmed: false, isManual: true);
            // The handling unit carries the box code as its SSCC identifier in the run's series,
            // and no stock is booked to it.
            var handlingUnit = await _handlingUnitRepository.AddAsync(new HandlingUnit
            {
                HandlingUnitIdentifier = boxCode,
                HandlingUnitIdentifierScheme = HandlingUnitIdentifierScheme.Sscc,
                HandlingUnitTypeId = palletType?.Id,
                SeriesId = series.Id
            });
            await _entityEventStore.Raise(new EntityCreatedEvent<HandlingUnit, Guid>(handlingUnit.Id!.Value));
            codes.Add(boxCode);
        }
        return codes;
    }

    public async Task<string> ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        var run = await GetRunAsync(productionRunId);
        var batch = await GetBatchAsync(productionRunId, productionBatchId);
        // The simulated code comes from the repository, and this box is only labeled.
        var boxCode = await _productionRunBoxRepository.GetNextSimulatedBoxCodeAsync();
        await RecordBoxAsync(run, batch, gtin, boxCode, labeled: true, confirmed: false, isManual: false);
        return boxCode;
    }

    public async Task<string> ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        var run = await GetRunAsync(productionRunId);
        var batch = await GetBatchAsync(productionRunId, productionBatchId);
        // This simulated box is labeled and confirmed at once, so it counts as both reported and
        // produced.
        var boxCode = await _productionRunBoxRepository.GetNextSimulatedBoxCodeAsync();
        await RecordBoxAsync(run, batch, gtin, boxCode, labeled: true, confirmed: true, isManual: false);
        return boxCode;
    }

    /// <summary>
    /// Records a box of the batch: labeling counts as reported, confirming as produced, both on the
    /// run product's batch line and on the run product. A box code already known is updated.
    /// </summary>
    private async Task RecordBoxAsync(ProductionRun run, ProductionBatch batch, string gtin, string boxCode, bool labeled, bool confirmed, bool isManual)
    {
        await InTransactionAsync(async () =>
        {
            // The GTIN picks the run product. An unknown GTIN throws and rolls the transaction
            // back.
            var runProduct = await FindRunProductByGtinAsync(run.Id!.Value, gtin);
            // The run product's line for this batch is found, or created on its first box.
            var productBatch = (await _productionRunProductBatchRepository.GetByAsync(b => b.ProductionRunProductId, runProduct.Id))
                .FirstOrDefault(b => b.ProductionBatchId == batch.Id)
                ?? await _productionRunProductBatchRepository.AddAsync(new ProductionRunProductBatch
                {
                    ProductionRunProductId = runProduct.Id,
                    ProductionBatchId = batch.Id
                });

            var now = DateTime.Now;
            // A box is known by its code and its product-batch line together. The same code under
            // another batch or product makes a new box.
            var box = (await _productionRunBoxRepository.GetByAsync(b => b.BoxCode, boxCode))
                .FirstOrDefault(b => b.ProductionRunProductBatchId == productBatch.Id);
            // The flags before the change decide the counts, so repeating a report adds nothing.
            bool wasLabeled = box?.LabeledAt != null;
            bool wasConfirmed = box?.ConfirmedAt != null;

            box ??= new ProductionRunBox
            {
                ProductionRunProductBatchId = productBatch.Id,
                BoxCode = boxCode,
                Gtin = gtin,
                IsManual = isManual
            };
            if (labeled && box.LabeledAt == null) box.LabeledAt = now;
            if (confirmed && box.ConfirmedAt == null)
            {
                box.ConfirmedAt = now;
                box.LabeledAt ??= now;
            }
            await _productionRunBoxRepository.AddOrUpdateAsync(box);

            // Counts grow by 1 only when a time is first set. A new box confirmed gives reported 1
            // and produced 1, and a later second confirmation gives 0 and 0 with no update.
            int reported = !wasLabeled && box.LabeledAt != null ? 1 : 0;
            int produced = !wasConfirmed && box.ConfirmedAt != null ? 1 : 0;
            if (reported + produced > 0)
            {
                productBatch.ReportedQuantity += reported;
                productBatch.Quantity += produced;
                await _productionRunProductBatchRepository.UpdateAsync(productBatch);

                runProduct.ReportedQuantity += reported;
                runProduct.Quantity += produced;
                await _productionRunProductRepository.UpdateAsync(runProduct);
            }
            return true;
        });

        // The run's updated event is raised even when nothing was counted.
        await RaiseUpdatedAsync(run.Id!.Value);
    }

    private async Task<(ProductionRun Run, ProductionBatch Batch)> FindRunAndBatchAsync(Guid eggGraderId, string productionBatchCode)
    {
        var run = await _productionRunRepository.FindUnfinishedByEggGraderIdAsync(eggGraderId)
            ?? throw new Exception("Não existe produção em curso na classificadora");
        // Several batches of a run can share a code, and the one started last is used.
        var batch = (await _productionBatchRepository.GetByAsync(b => b.ProductionRunId, run.Id))
            .Where(b => b.BatchCode == productionBatchCode)
            .OrderByDescending(b => b.StartDateTime)
            .FirstOrDefault()
            ?? throw new Exception($"Lote de produção {productionBatchCode} não encontrado");
        return (run, batch);
    }

    /// <summary>
    /// The run product whose product or packaging carries the GTIN (leading zeros aside).
    /// </summary>
    private async Task<ProductionRunProduct> FindRunProductByGtinAsync(Guid productionRunId, string gtin)
    {
        var wanted = NormalizeGtin(gtin);
        var products = await _productionRunProductRepository.GetByAsync(p => p.ProductionRunId, (Guid?)productionRunId,
            [nameof(ProductionRunProduct.Product), nameof(ProductionRunProduct.ProductPackaging)]);

        // A packaging GTIN match on any run product is preferred to a product GTIN match. Within
        // each kind, the first match in repository order wins.
        return products.FirstOrDefault(p => p.ProductPackaging != null && NormalizeGtin(p.ProductPackaging.GTIN) == wanted)
            ?? products.FirstOrDefault(p => p.Product != null && NormalizeGtin(p.Product.GTIN) == wanted)
            ?? throw new Exception($"Produto com GTIN {gtin} não encontrado na produção");
    }

    /// <summary>
    /// This trims spaces and leading zeros, so 012345 and 12345 compare equal. Null, empty and
    /// all-zero values all become empty.
    /// </summary>
    private static string NormalizeGtin(string? gtin) => (gtin ?? string.Empty).Trim().TrimStart('0');

    #endregion

    #region Pallets

    /// <summary>
    /// Books a pallet of finished product into the run's destination: a production launch (LP)
    /// document, finished, with the product in a new pallet and in the batch's finished-product
    /// lot. Returns the pallet (handling unit).
    /// </summary>
    public async Task<Guid> ConfirmPalletAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunProductId, decimal quantity)
    {
        // All checks run before the transaction: positive quantity, a destination, batch and run
        // product of this run, the product, the run's series and the finished document status.
        if (quantity <= 0) throw new Exception("Quantidade inválida");

        var run = await GetRunAsync(productionRunId);
        if (run.DestinationLocationId == null) throw new Exception("Produção sem local de destino");
        var batch = await GetBatchAsync(productionRunId, productionBatchId);
        var runProduct = await GetRunProductAsync(productionRunId, productionRunProductId);
        // The run product must name a product. Its unit is used 1:1 for the booked quantity.
        var product = await _productRepository.FindByIdAsync(runProduct.ProductId!.Value)
            ?? throw new Exception("Produto não encontrado");
        var series = await GetRunSeriesAsync(run);
        var finishedStatus = await _documentStatusRepository.FindByAsync(s => s.Code, DocumentFinished)
            ?? throw new Exception("Estado terminado não encontrado");
        var palletType = await _dbContext.HandlingUnitTypes.AsNoTracking().FirstOrDefaultAsync(t => !t.IsDeleted && t.Code == HandlingUnitType.PalletCode);

        // This is set inside the transaction lambda and read after the commit.
        Guid palletId = Guid.Empty;
        await InTransactionAsync(async () =>
        {
            // Lot, pallet and document are saved in one transaction, so a failed document save
            // rolls back the pallet and any new lot.
            var lot = await GetOrCreateBatchLotAsync(batch, product, series);

            var pallet = await _handlingUnitRepository.AddAsync(new HandlingUnit
            {
                HandlingUnitTypeId = palletType?.Id,
                SeriesId = series.Id,
                HandlingUnitIdentifier = await NextPalletIdentifierAsync(series, run.DestinationLocationId.Value)
            });
            palletId = pallet.Id!.Value;

            // This is a finished LP document into the destination, with one line and one
            // allocation. The allocation puts the quantity into the batch lot on the new pallet.
            // Box counts and the run product's quantity are not changed.
            var document = new Document
            {
                DocumentTypeId = DocumentType.LPId,
                SeriesId = series.Id,
                DocumentStatusId = finishedStatus.Id,
                Date = DateTime.Now,
                DestinationLocationId = run.DestinationLocationId,
                ProductId = product.Id,
                ProductPackagingId = runProduct.ProductPackagingId,
                BOMId = runProduct.BOMId,
                EggGraderId = run.EggGraderId,
                ProductionBatchId = batch.Id,
                ProductionDate = batch.ProductionDate,
                QuantityProduced = quantity,
                DocumentLines =
                [
                    new DocumentLine
                    {
                        ProductId = product.Id,
                        ProductPackagingId = runProduct.ProductPackagingId,
                        UOMId = product.UOMId,
                        MainUOMId = product.UOMId,
                        Quantity = quantity,
                        MainUOMQuantity = quantity,
                        UOMToMainNumerator = 1,
                        UOMToMainDenominator = 1,
                        DocumentLineAllocations =
                        [
                            new DocumentLineAllocation
                            {
                                ProductId = product.Id,
                                ProductPackagingId = runProduct.ProductPackagingId,
                                ProductionBatchId = batch.Id,
                                UOMId = product.UOMId,
                                MainUOMId = product.UOMId,
                                Quantity = quantity,
                                MainUOMQuantity = quantity,
                                UOMToMainNumerator = 1,
                                UOMToMainDenominator = 1,
                                LotId = lot.Id,
                                DestinationLocationId = run.DestinationLocationId,
                                DestinationHandlingUnitId = palletId
                            }
                        ]
                    }
                ]
            };

            await _documentService.SaveDocumentAsync(document);
            return true;
        });

        // The pallet's created event follows the commit, then the run's updated event.
        await _entityEventStore.Raise(new EntityCreatedEvent<HandlingUnit, Guid>(palletId));
        await RaiseUpdatedAsync(productionRunId);
        return palletId;
    }

    /// <summary>
    /// The finished-product lot of the batch for this product (trade lot code, production and
    /// best-before dates of the batch, in the batch's trade lot); made on first use.
    /// </summary>
    private async Task<Lot> GetOrCreateBatchLotAsync(ProductionBatch batch, Product product, Series series)
    {
        // There is one finished-product lot per batch and product; the first stored for the pair
        // is reused.
        var existing = (await _lotRepository.GetByAsync(l => l.ProductionBatchId, batch.Id))
            .FirstOrDefault(l => l.ProductId == product.Id);
        if (existing != null) return existing;

        // The lot code is the trade lot code, or the batch code when that is blank. The trade lot
        // is found or made under the same code.
        var code = string.IsNullOrWhiteSpace(batch.TradeLotCode) ? batch.BatchCode : batch.TradeLotCode;
        return await _lotRepository.AddAsync(new Lot
        {
            Code = code,
            TradeLotId = await GetOrCreateTradeLotAsync(code, batch.ProductionDate, batch.EggProducerCode),
            LotTypeId = LotType.FinishedProductId,
            SeriesId = series.Id,
            ProductId = product.Id,
            ProductionBatchId = batch.Id,
            PackingCenterLocationId = batch.PackingCenterLocationId,
            EggProductionSystemId = batch.EggProductionSystemId,
            EggProducerCode = batch.EggProducerCode,
            LayDate = batch.LayDate,
            ProductionDate = batch.ProductionDate,
            BestBeforeDate = batch.BestBeforeDate,
            SequenceNumber = batch.LotSequenceNumber,
            SupplierLotCode = string.Empty
        });
    }

    private async Task<string> NextPalletIdentifierAsync(Series series, Guid destinationLocationId)
    {
        // FirstAsync throws if the destination location is missing.
        var destination = await _dbContext.Locations.AsNoTracking().FirstAsync(l => l.Id == destinationLocationId);
        var date = DateTime.Today;
        // The number is drawn per series, destination and day. Series code P1 and number 7 give
        // P1, the six date digits, then 0007. D4 only pads, so 12345 stays five digits.
        var number = await _sequenceCounterService.AllocateNextLpnNumberAsync(series, destination, date);
        return $"{series.Code}{date:yyMMdd}{number:D4}";
    }

    #endregion

    #region Replenishments

    /// <summary>
    /// Brings stock onto the line: moves it from where it is into the run's origin location.
    /// </summary>
    public async Task AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity)
    {
        var run = await GetRunAsync(productionRunId);
        // Without an origin location the run has no line to fill, so this throws.
        if (run.OriginLocationId == null) throw new Exception("Produção sem local de abastecimento");

        await MoveStockAsync(run, stockLevelReference, quantity, stockLevelReference.LocationId, run.OriginLocationId.Value);
        await RaiseUpdatedAsync(productionRunId);
    }

    /// <summary>
    /// Takes stock off the line back to the given location.
    /// </summary>
    public async Task ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId)
    {
        var run = await GetRunAsync(productionRunId);
        // Stock is taken from the reference's own location, which need not be the line.
        await MoveStockAsync(run, stockLevelReference, quantity, stockLevelReference.LocationId, destinationLocationId);
        await RaiseUpdatedAsync(productionRunId);
    }

    /// <summary>
    /// Returns everything left on the line (handling units with available stock) to the location
    /// each came from.
    /// </summary>
    public async Task ReturnAllReplenishmentsAsync(Guid productionRunId)
    {
        var run = await GetRunAsync(productionRunId);
        // With no line location there is nothing to return, and the method ends without raising an
        // event.
        if (run.OriginLocationId == null) return;
        var lineLocationId = run.OriginLocationId.Value;

        // Only positive stock held on handling units at the line is considered; stock without a
        // handling unit stays.
        var stockLevels = await _inventoryRepository.GetStockLevelsAsync(
            new InventoryFilter { LocationIds = [lineLocationId], HasHandlingUnit = true },
            includeNegative: false,
            useOperationalUom: false);

        foreach (var stockLevel in stockLevels.Where(s => s.Available > 0))
        {
            var history = await _inventoryRepository.GetStockHistoryAsync(new InventoryFilter
            {
                HandlingUnitIds = [stockLevel.HandlingUnit.Id!.Value],
                ProductIds = [stockLevel.Product.Id!.Value],
                LotId = stockLevel.Lot?.Id,
                LocationIds = [lineLocationId]
            });
            // The source is the counterpart of the last incoming movement to the line from another
            // location, in the order the history is returned. With no such movement the stock
            // stays on the line.
            var cameFrom = history
                .Where(m => m.LocationId == lineLocationId && m.Quantity > 0 && m.CounterpartLocationId != null && m.CounterpartLocationId != lineLocationId)
                .Select(m => m.CounterpartLocationId)
                .LastOrDefault();
            if (cameFrom == null) continue;

            // Each return is a separate document. An exception such as insufficient stock stops
            // the loop after the earlier returns are saved.
            await MoveStockAsync(run, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Available, lineLocationId, cameFrom.Value);
        }

        await RaiseUpdatedAsync(productionRunId);
    }

    /// <summary>
    /// One closed stock movement (MS) of the referenced stock (product, packaging, lot, handling
    /// unit) between two locations. The quantity is in the reference's unit and may not exceed the
    /// available stock.
    /// </summary>
    private async Task MoveStockAsync(ProductionRun run, StockLevelReference reference, decimal quantity, Guid fromLocationId, Guid toLocationId)
    {
        // The quantity must be positive and the two locations must differ.
        if (quantity <= 0) throw new Exception("Quantidade inválida");
        if (fromLocationId == toLocationId) throw new Exception("Origem e destino iguais");

        // The quantity is converted to base units: with a factor of 12, quantity 2 becomes 24.
        decimal mainQuantity = quantity * await ToBaseFactorAsync(reference.ProductId, reference.UOMId, reference.BaseUOMId);

        // Available stock sums the rows that match handling unit, lot and packaging exactly, with
        // null matching only null. Negative and virtual rows are included, so negatives lower the
        // total.
        var available = (await _inventoryRepository.GetStockLevelsAsync(new InventoryFilter
            {
                ProductIds = [reference.ProductId],
                LocationIds = [fromLocationId],
                HandlingUnitIds = reference.HandlingUnitId != null ? [reference.HandlingUnitId.Value] : null,
                LotId = reference.LotId,
                IncludeVirtual = true
            }, includeNegative: true, useOperationalUom: false))
            .Where(s => s.HandlingUnit?.Id == reference.HandlingUnitId && s.Lot?.Id == reference.LotId && s.ProductPackaging?.Id == reference.ProductPackagingId)
            .Sum(s => s.Available);
        // Base units are compared with the summed Available, and a shortfall throws before any
        // document is built.
        if (mainQuantity > available)
        {
            throw new Exception("Stock insuficiente para o movimento");
        }

        var series = await GetRunSeriesAsync(run);
        var closedStatus = await _documentStatusRepository.FindByAsync(s => s.Code, DocumentClosed)
            ?? throw new Exception("Estado fechado não encontrado");

        // This is a closed MS document in the base unit at 1:1, with one line and one allocation.
        // The same handling unit on both sides moves the unit together with its stock.
        var document = new Document
        {
            DocumentTypeId = DocumentType.MSId,
            SeriesId = series.Id,
            DocumentStatusId = closedStatus.Id,
            Date = DateTime.Now,
            OriginLocationId = fromLocationId,
            DestinationLocationId = toLocationId,
            EggGraderId = run.EggGraderId,
            DocumentLines =
            [
                new DocumentLine
                {
                    ProductId = reference.ProductId,
                    ProductPackagingId = reference.ProductPackagingId,
                    UOMId = reference.BaseUOMId,
                    MainUOMId = reference.BaseUOMId,
                    Quantity = mainQuantity,
                    MainUOMQuantity = mainQuantity,
                    UOMToMainNumerator = 1,
                    UOMToMainDenominator = 1,
                    DocumentLineAllocations =
                    [
                        new DocumentLineAllocation
                        {
                            ProductId = reference.ProductId,
                            ProductPackagingId = reference.ProductPackagingId,
                            UOMId = reference.BaseUOMId,
                            MainUOMId = reference.BaseUOMId,
                            Quantity = mainQuantity,
                            MainUOMQuantity = mainQuantity,
                            UOMToMainNumerator = 1,
                            UOMToMainDenominator = 1,
                            LotId = reference.LotId,
                            OriginLocationId = fromLocationId,
                            DestinationLocationId = toLocationId,
                            OriginHandlingUnitId = reference.HandlingUnitId,
                            DestinationHandlingUnitId = reference.HandlingUnitId
                        }
                    ]
                }
            ]
        };

        // The move is saved through the document service in whatever transaction is current, or on
        // its own when there is none.
        await _documentService.SaveDocumentAsync(document);
    }

    /// <summary>
    /// How many base units one unit of the given unit holds for the product (1 for the base unit).
    /// </summary>
    private async Task<decimal> ToBaseFactorAsync(Guid productId, Guid uomId, Guid baseUomId)
    {
        // The same unit gives 1 without a query.
        if (uomId == baseUomId) return 1m;
        var productUom = await _dbContext.ProductUoms.AsNoTracking()
            .FirstOrDefaultAsync(pu => !pu.IsDeleted && pu.ProductId == productId && pu.UOMId == uomId);
        // A missing product unit row also gives 1, so the quantity is taken as already in base
        // units.
        return productUom == null ? 1m : productUom.ToBaseFactor;
    }

    #endregion

    #region Helpers

    /// <summary>
    /// An unknown run id throws, and the callers that check the run first stop there.
    /// </summary>
    private async Task<ProductionRun> GetRunAsync(Guid productionRunId)
        => await _productionRunRepository.FindByIdAsync(productionRunId)
           ?? throw new Exception("Produção não encontrada");

    /// <summary>
    /// Supplies, run products and batches are found by id and rejected as not found when they
    /// belong to another run.
    /// </summary>
    private async Task<ProductionRunSupply> GetSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        var supply = await _productionRunSupplyRepository.FindByIdAsync(productionRunSupplyId);
        if (supply == null || supply.ProductionRunId != productionRunId) throw new Exception("Abastecimento não encontrado");
        return supply;
    }

    private async Task<ProductionRunProduct> GetRunProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        var product = await _productionRunProductRepository.FindByIdAsync(productionRunProductId);
        if (product == null || product.ProductionRunId != productionRunId) throw new Exception("Produto da produção não encontrado");
        return product;
    }

    private async Task<ProductionBatch> GetBatchAsync(Guid productionRunId, Guid productionBatchId)
    {
        var batch = await _productionBatchRepository.FindByIdAsync(productionBatchId);
        if (batch == null || batch.ProductionRunId != productionRunId) throw new Exception("Lote de produção não encontrado");
        return batch;
    }

    /// <summary>
    /// The series the run's documents are numbered in: the series of the grader's main production
    /// terminal.
    /// </summary>
    private async Task<Series> GetRunSeriesAsync(ProductionRun run)
    {
        // The first main production terminal of the grader that has a series wins. No such
        // terminal, or a missing series, throws.
        var terminals = await _terminalRepository.GetAllAsync(filter: new TerminalFilter { IsMainProductionTerminal = true });
        var seriesId = terminals.FirstOrDefault(t => t.EggGraderId == run.EggGraderId && t.SeriesId != null)?.SeriesId
            ?? throw new Exception("Terminal principal de produção da classificadora sem série");
        return await _seriesRepository.FindByIdAsync(seriesId) ?? throw new Exception("Série não encontrada");
    }

    /// <summary>
    /// Each call queries by code, and a missing code throws with that code in the message.
    /// </summary>
    private async Task<Guid> RunStatusIdAsync(string code)
        => (await _productionRunStatusRepository.FindByAsync(s => s.Code, code))?.Id
           ?? throw new Exception($"Estado de produção {code} não encontrado");

    private async Task<Guid> StateIdAsync(string code)
        => (await _productionStateRepository.FindByAsync(s => s.Code, code))?.Id
           ?? throw new Exception($"Estado de produto {code} não encontrado");

    private async Task<Guid> SupplyStatusIdAsync(string code)
        => (await _productionRunSupplyStatusRepository.FindByAsync(s => s.Code, code))?.Id
           ?? throw new Exception($"Estado de abastecimento {code} não encontrado");

    private async Task RaiseUpdatedAsync(Guid productionRunId)
        => await _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));

    /// <summary>
    /// A transaction is opened only when the context has none, so nested calls and callers holding
    /// one share a single transaction. Only its outermost owner commits or rolls back, and the
    /// exception is rethrown after rollback.
    /// </summary>
    private async Task<T> InTransactionAsync<T>(Func<Task<T>> work)
    {
        using var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;
        try
        {
            var result = await work();
            if (transaction != null) await transaction.CommitAsync();
            return result;
        }
        catch
        {
            if (transaction != null) await transaction.RollbackAsync();
            throw;
        }
    }

    #endregion
}
