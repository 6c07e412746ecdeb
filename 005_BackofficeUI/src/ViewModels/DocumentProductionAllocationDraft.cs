/*
 * Two immutable draft records: one links a document to a production batch with a quantity split
 * into saleable, by-product, waste and variance egg counts; the other links a document line to a
 * batch and product, with optional packaging, units per package, and the quantity in both the line
 * unit and the main unit.
 */
namespace Backoffice.UI.ViewModels;

public sealed record DocumentProductionBatchDraft
{
    public required Guid DocumentId { get; init; }
    public required Guid ProductionBatchId { get; init; }
    public required decimal Quantity { get; init; }
    public required decimal SaleableEggs { get; init; }
    public required decimal ByProductEggs { get; init; }
    public required decimal WasteEggs { get; init; }
    public required decimal VarianceEggs { get; init; }
}

public sealed record DocumentLineAllocationDraft
{
    public required Guid DocumentId { get; init; }
    public required Guid DocumentLineId { get; init; }
    public required Guid ProductionBatchId { get; init; }
    public required Guid ProductId { get; init; }
    public Guid? ProductPackagingId { get; init; }
    public required decimal UnitsPerPackage { get; init; }
    public required decimal Quantity { get; init; }
    public required decimal MainUomQuantity { get; init; }
    public required string UomName { get; init; }
    public required string UomAbbreviation { get; init; }
}
