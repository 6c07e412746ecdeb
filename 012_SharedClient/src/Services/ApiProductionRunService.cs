/*
 * Handles production runs on the client by sending every operation to the API client's hub. After
 * each write succeeds, it raises an entity event on the shared event store so readers of the store
 * learn which run changed. Reads (find, list, unfinished, egg grader commitment) only forward the
 * hub call and raise nothing. Each write awaits the hub first and raises afterwards, so a hub call
 * that throws leaves no event behind. Every write raises an updated event keyed by the run id,
 * except SaveAsync, which chooses created or updated, and DeleteAsync, which raises deleted; the
 * two egg-grader box methods key the event by the id the hub returns.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// entityEventStore is the only state besides the hub client, and every write below raises into it
/// exactly once.
/// </summary>
public class ApiProductionRunService(IApiClient apiClient, IEntityEventStore entityEventStore) : IProductionRunService
{
    // -------------------------------------------------------------------------
    // CRUD
    // -------------------------------------------------------------------------

    public async Task<ProductionRun> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await apiClient.Hub.ProductionRun_FindByIdAsync(id, includes);
    }

    /// <summary>
    /// Finds the egg grader's run through the hub's unfinished-run lookup; nothing changes, so no
    /// event is raised.
    /// </summary>
    public async Task<ProductionRun> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
    {
        return await apiClient.Hub.ProductionRun_FindUnfinishedAsync(eggGraderId, includes);
    }

    public async Task<List<ProductionRun>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await apiClient.Hub.ProductionRun_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<ProductionRun>> GetUnfinishedAsync(string[]? includes = null)
    {
        return await apiClient.Hub.ProductionRun_GetUnfinishedAsync(includes);
    }

    public async Task FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments)
    {
        // returnAllReplenishments is forwarded to the hub as is; the client's only extra step is
        // the updated event for the run once the hub call returns.
        await apiClient.Hub.ProductionRun_FinalizeProductionRunAsync(productionRunId, returnAllReplenishments);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task<Guid> SaveAsync(ProductionRun productionRun)
    {
        // isNew is read before the hub call, so the event chosen depends on the run as the caller
        // passed it, whatever the call does to the object. Example: Id null gives a created event
        // carrying the Guid the hub returns; a set Id gives an updated event carrying that
        // returned Guid.
        var isNew = productionRun.Id == null;
        var result = await apiClient.Hub.ProductionRun_SaveAsync(productionRun);
        if (isNew)
            entityEventStore.Raise(new EntityCreatedEvent<ProductionRun, Guid>(result));
        else
            entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(result));

        // The Guid returned here is the same one used as the event key, so callers and store
        // readers see one id.
        return result;
    }

    public async Task DeleteAsync(Guid productionRunId)
    {
        // The deleted event is raised only after the hub call completes; if the call throws, the
        // exception propagates and nothing is raised.
        await apiClient.Hub.ProductionRun_DeleteAsync(productionRunId);
        entityEventStore.Raise(new EntityDeletedEvent<ProductionRun, Guid>(productionRunId));
    }

    // -------------------------------------------------------------------------
    // Supply
    // -------------------------------------------------------------------------

    public async Task AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply)
    {
        // Supply methods change the run's supplies via the hub, but the event carries only the run
        // id, never the supply id.
        await apiClient.Hub.ProductionRun_AddSupplyAsync(productionRunId, productionRunSupply);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await apiClient.Hub.ProductionRun_RemoveSupplyAsync(productionRunId, productionRunSupplyId);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await apiClient.Hub.ProductionRun_ActivateSupplyAsync(productionRunId, productionRunSupplyId);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        // Moving up or down is decided by which method is called; the client sends just the supply
        // id and leaves the reordering to the hub.
        await apiClient.Hub.ProductionRun_MoveSupplyUpAsync(productionRunId, productionRunSupplyId);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await apiClient.Hub.ProductionRun_MoveSupplyDownAsync(productionRunId, productionRunSupplyId);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    // -------------------------------------------------------------------------
    // Product
    // -------------------------------------------------------------------------

    public async Task AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
    {
        // Product methods send either the whole ProductionRunProduct (add, update) or just its id
        // (start, pause, remove, finish), and each ends with one updated event for the run.
        await apiClient.Hub.ProductionRun_AddProductAsync(productionRunId, productionRunProduct);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
    {
        await apiClient.Hub.ProductionRun_UpdateProductAsync(productionRunId, productionRunProduct);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task StartProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await apiClient.Hub.ProductionRun_StartProductAsync(productionRunId, productionRunProductId);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task PauseProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await apiClient.Hub.ProductionRun_PauseProductAsync(productionRunId, productionRunProductId);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task RemoveProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await apiClient.Hub.ProductionRun_RemoveProductAsync(productionRunId, productionRunProductId);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task FinishProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await apiClient.Hub.ProductionRun_FinishProductAsync(productionRunId, productionRunProductId);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task StartAllProductsAsync(Guid productionRunId)
    {
        // Starts all products in a single hub call, so one updated event is raised instead of one
        // per product.
        await apiClient.Hub.ProductionRun_StartAllProductsAsync(productionRunId);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    // -------------------------------------------------------------------------
    // Replenishment
    // -------------------------------------------------------------------------

    public async Task AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference,
        decimal quantity)
    {
        // No checking of quantity happens here; zero, negative or fractional decimal values reach
        // the hub exactly as given.
        await apiClient.Hub.ProductionRun_AddReplenishmentAsync(productionRunId, stockLevelReference, quantity);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference,
        decimal quantity, Guid destinationLocationId)
    {
        await apiClient.Hub.ProductionRun_ReturnReplenishmentAsync(productionRunId, stockLevelReference, quantity,
            destinationLocationId);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task ReturnAllReplenishmentsAsync(Guid productionRunId)
    {
        // Needs only the run id, so nothing about individual replenishments is sent from the
        // client.
        await apiClient.Hub.ProductionRun_ReturnAllReplenishmentsAsync(productionRunId);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    // -------------------------------------------------------------------------
    // Production execution
    // -------------------------------------------------------------------------

    public async Task<Guid> ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin,
        string boxCode)
    {
        // The caller knows the egg grader but not the run, so the Guid returned by the hub is used
        // as the run id for the event. Example: if the hub returns run X, an updated event is
        // raised for X and X is returned.
        var result =
            await apiClient.Hub.ProductionRun_ReportBoxLabeledAsync(eggGraderId, productionBatchCode, gtin, boxCode);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(result));
        return result;
    }

    public async Task<Guid> ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
    {
        // Same pattern as ReportBoxLabeledAsync: the returned Guid is both the event key and the
        // result.
        var result = await apiClient.Hub.ProductionRun_ConfirmBoxAsync(eggGraderId, productionBatchCode, gtin, boxCode);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(result));
        return result;
    }

    public async Task<string> ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        // Here the run id is known, so the event uses productionRunId and the string from the hub
        // goes back to the caller untouched.
        var result = await apiClient.Hub.ProductionRun_ConfirmBoxManualAsync(productionRunId, productionBatchId, gtin);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        return result;
    }

    public async Task<List<string>> PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin,
        int quantity)
    {
        // quantity is forwarded as is; the returned list comes straight from the hub, and one
        // event covers the whole call however many boxes it holds.
        var result =
            await apiClient.Hub.ProductionRun_PreprintBoxesAsync(productionRunId, productionBatchId, gtin, quantity);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        return result;
    }

    public async Task<string> ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        // The simulated variants take run and batch ids rather than an egg grader and box code,
        // and key the event by productionRunId.
        var result =
            await apiClient.Hub.ProductionRun_ReportBoxLabeledSimulatedAsync(productionRunId, productionBatchId, gtin);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        return result;
    }

    public async Task<string> ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        var result =
            await apiClient.Hub.ProductionRun_ConfirmBoxSimulatedAsync(productionRunId, productionBatchId, gtin);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        return result;
    }

    public async Task<Guid> ConfirmPalletAsync(Guid productionRunId, Guid productionBatchId,
        Guid productionRunProductId, decimal quantity)
    {
        // The returned Guid is handed back to the caller but is not the event key; the event still
        // names productionRunId.
        var result = await apiClient.Hub.ProductionRun_ConfirmPalletAsync(productionRunId, productionBatchId,
            productionRunProductId, quantity);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        return result;
    }

    public async Task ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId,
        string newTradeLotCode)
    {
        await apiClient.Hub.ProductionRun_ChangeBatchTradeLotCodeAsync(productionRunId, productionBatchId,
            newTradeLotCode);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value)
    {
        // value is forwarded unchanged, so this one call both sets and clears the
        // awaiting-confirmation flag.
        await apiClient.Hub.ProductionRun_SetBatchAwaitingConfirmationAsync(productionRunId, productionBatchId, value);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId)
    {
        await apiClient.Hub.ProductionRun_ConfirmBatchFinishedProductsAsync(productionRunId, productionBatchId);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId)
    {
        await apiClient.Hub.ProductionRun_ConfirmBatchByproductsAsync(productionRunId, productionBatchId);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId,
        Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)
    {
        // crackedQuantity and dirtyQuantity are sent exactly as given, without any check here.
        await apiClient.Hub.ProductionRun_ConfirmSupplyBatchAsync(productionRunId, productionBatchId,
            productionRunSupplyBatchId, crackedQuantity, dirtyQuantity);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task FinishBatchAsync(Guid productionRunId, Guid productionBatchId)
    {
        // Raises the same updated event as the confirm steps; the client itself enforces no order
        // between confirming and finishing a batch.
        await apiClient.Hub.ProductionRun_FinishBatchAsync(productionRunId, productionBatchId);
        entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public async Task<bool> IsEggGraderCommittedAsync(Guid eggGraderId)
    {
        // Read-only query, so unlike the methods above it raises no event.
        return await apiClient.Hub.ProductionRun_IsEggGraderCommittedAsync(eggGraderId);
    }
}
