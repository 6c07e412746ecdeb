/*
 * A labelled box of a run product batch, with its box code and GTIN, a manual flag, and its
 * labelled and confirmed times.
 */
namespace Shared.Common.Entities;

public class ProductionRunBox : BaseDbEntity
{
    public Guid? ProductionRunProductBatchId { get; set; }
    public string? BoxCode { get; set; }
    public string? Gtin { get; set; }
    public bool IsManual { get; set; }
    public DateTime? LabeledAt { get; set; }
    public DateTime? ConfirmedAt { get; set; }
}
