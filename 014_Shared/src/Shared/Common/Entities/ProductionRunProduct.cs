using System.Text.Json;

using Shared.Common.Enums;

namespace Shared.Common.Entities;

/// <summary>
/// Represents a product within a manufacturing batch, tracking quantity and quality data
/// </summary>
/// <remarks>
/// Bridges the master product catalog with actual manufacturing execution.
/// </remarks>
public class ProductionRunProduct : BaseDbEntity
{
    // Links to parent Batch
    public Guid? ProductionRunId { get; set; }

    // Which product from master catalog
    public int MobaId { get; set; }

    // The specific recipe used for this run
    public Guid? ProductionOrderDocumentId { get; set; }

    /// <summary>
    /// Optional start date of this product within the run
    /// </summary>
    public DateTime? StartDate { get; set; }

    // Product used for this run
    public Guid? ProductId { get; set; }

    // Bill of materials used for this run
    public Guid? BOMId { get; set; }

    // Which packaging was selected for execution
    public Guid? ProductPackagingId { get; set; }

    // The packaging that follows the selected one
    public Guid? NextProductPackagingId { get; set; }

    // target quantity
    public decimal PlannedQuantity { get; set; }

    /// <summary>
    /// Quantity tracking fields
    /// </summary>
    public decimal ReportedQuantity { get; set; }

    // actual quantity
    public decimal Quantity { get; set; }

    /// <summary>
    /// Product identification and quality tracking fields
    /// </summary>
    public DateTime? BestBeforeDate { get; set; }

    /// <summary>
    /// Lanes are kept as a JSON int array in a string, so readers must deserialize it. A new
    /// instance starts as "[1]", meaning lane 1 only.
    /// </summary>
    public string LanesStr { get; set; } = JsonSerializer.Serialize(new List<int> { 1 });

    /// <summary>
    /// Zones use the same JSON array format as LanesStr and also default to "[1]".
    /// </summary>
    public string ZonesStr { get; set; } = JsonSerializer.Serialize(new List<int> { 1 });

    // State tracking
    public Guid? ProductionStateId { get; set; }

    /// <summary>
    /// Entity navigation properties for relationships
    /// </summary>
    public Document? ProductionOrderDocument { get; set; }

    public Product? Product { get; set; }

    public BOM? BOM { get; set; }

    public ProductPackaging? ProductPackaging { get; set; }

    /// <summary>
    /// Same type as ProductPackaging but a separate relationship, keyed by NextProductPackagingId.
    /// </summary>
    public ProductPackaging? NextProductPackaging { get; set; }

    /// <summary>
    /// StateSortOrder reads this navigation, so when it is not loaded or null every row sorts as 1,
    /// the same as unlisted states. Loaded states rank Completed 4, Interrupted 3, Planned 2.
    /// </summary>
    public ProductionState? ProductionState { get; set; }

    public ProductionRun? ProductionRun { get; set; }

    // Batches produced for this product
    public List<ProductionRunProductBatch> ProductionRunProductBatches { get; set; } = [];

    /// <summary>
    /// Application-calculated sort proxy for this run's lifecycle state.
    /// </summary>
    public int StateSortOrder => ProductionState switch
    {
        _ when ProductionState?.Name == nameof(ProductionRunProductStatusEnum.Completed) => 4,
        _ when ProductionState?.Name == nameof(ProductionRunProductStatusEnum.Interrupted) => 3,
        _ when ProductionState?.Name == nameof(ProductionRunProductStatusEnum.Planned) => 2,
        _ => 1,
    };
}
