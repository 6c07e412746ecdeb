/*
 * Immutable records hold one production document's header with its input batch rows and output
 * line rows, so a view reads a single snapshot. Each required member must be set in the object
 * initializer, and with-expressions give modified copies instead of changing a snapshot.
 */
namespace Backoffice.UI.ViewModels;

public sealed record ProductionReconciliationSnapshot
{
    public required Guid DocumentId { get; init; }
    public required string DocumentCode { get; init; }
    public required DateTime ProductionDate { get; init; }
    public required string EggGraderName { get; init; }
    public required string PackingCenterName { get; init; }
    public required IReadOnlyList<ProductionReconciliationBatchRow> Batches { get; init; }
    public required IReadOnlyList<ProductionReconciliationOutputRow> OutputLines { get; init; }
}

public sealed record ProductionReconciliationBatchRow
{
    public required Guid ProductionBatchId { get; init; }
    public required string BatchCode { get; init; }
    public required string TradeLotCode { get; init; }
    public required string EggProducerCode { get; init; }
    public required string EggProductionSystemName { get; init; }
    /// <summary>
    /// Nullable, so a batch can lack lay and best-before dates.
    /// </summary>
    public DateTime? LayDate { get; init; }
    public DateTime? BestBeforeDate { get; init; }
    public required decimal InputEggs { get; init; }
    /// <summary>
    /// Not required, so this and WasteEggs are 0 when the initializer leaves them out.
    /// </summary>
    public decimal ByProductEggs { get; init; }
    public decimal WasteEggs { get; init; }
}

public sealed record ProductionReconciliationOutputRow
{
    public required Guid DocumentLineId { get; init; }
    public required int Lane { get; init; }
    public required Guid ProductId { get; init; }
    /// <summary>
    /// Null when the line has no packaging; this is the only optional member of an output row.
    /// </summary>
    public Guid? ProductPackagingId { get; init; }
    public required string ProductReference { get; init; }
    public required string ProductName { get; init; }
    public required string EggGrade { get; init; }
    public required string EggSize { get; init; }
    public required string UomName { get; init; }
    public required string UomAbbreviation { get; init; }
    public required decimal UnitsPerPackage { get; init; }
    public required decimal GraderQuantity { get; init; }
    public required string Gtin { get; init; }
}
