/*
 * Declares the operations on a production run: finding one by id or by egg grader, listing,
 * finalizing, saving and deleting, plus the edits to its supplies, products, replenishments,
 * boxes, pallets and batches. Most mutating members take the run's Guid first and a child id
 * second, so a supply, product or batch is addressed through its run and never on its own. Box
 * reports from a grader are the exception: they are keyed by egg grader id and text codes. The
 * manual, preprint and simulated box variants take run and batch ids instead.
 */
using Shared.Common.ValueObjects;
using Shared.Common.Entities;
using Shared.Common.Common;

namespace Shared.Common.Interfaces;

public interface IProductionRunService
{
    Task<ProductionRun> FindByIdAsync(Guid id, string[] includes = null);
    /// <summary>
    /// The lookup is by egg grader rather than by run id, and the signature yields one run, not a
    /// list.
    /// </summary>
    Task<ProductionRun> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[] includes = null);
    Task<List<ProductionRun>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<ProductionRun>> GetUnfinishedAsync(string[] includes = null);
    Task FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments);
    Task<Guid> SaveAsync(ProductionRun productionRun);
    Task DeleteAsync(Guid productionRunId);
    Task AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply);
    Task RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);
    /// <summary>
    /// Reordering has no step argument, so moving a supply more than one place takes repeated up or
    /// down calls.
    /// </summary>
    Task MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);
    Task UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);
    Task StartProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task PauseProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task RemoveProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task FinishProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task StartAllProductsAsync(Guid productionRunId);
    /// <summary>
    /// Replenishments are addressed by a StockLevelReference and a decimal quantity; returning one
    /// also needs a destination location id, which adding does not.
    /// </summary>
    Task AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity);
    Task ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId);
    Task ReturnAllReplenishmentsAsync(Guid productionRunId);
    /// <summary>
    /// Grader-side calls identify the box by batch code, GTIN and box code strings and return a
    /// Guid.
    /// </summary>
    Task<Guid> ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode);
    Task<Guid> ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode);
    /// <summary>
    /// Unlike the grader-side calls, these take run and batch ids and return a string, and
    /// preprinting returns a list of strings for the requested quantity.
    /// </summary>
    Task<string> ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    Task<List<string>> PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity);
    Task<string> ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    Task<string> ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    /// <summary>
    /// A pallet is tied to one run product and carries a decimal quantity.
    /// </summary>
    Task<Guid> ConfirmPalletAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunProductId, decimal quantity);
    Task ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId, string newTradeLotCode);
    Task SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value);
    Task ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId);
    Task ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId);
    /// <summary>
    /// Cracked and dirty amounts are passed as separate decimals when a supply batch is confirmed.
    /// </summary>
    Task ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity);
    Task FinishBatchAsync(Guid productionRunId, Guid productionBatchId);
    Task<bool> IsEggGraderCommittedAsync(Guid eggGraderId);
}
