namespace Backoffice.UI.ViewModels
{
    /// <summary>
    /// Data for product allocation.
    /// </summary>
    public sealed record AllocationExportRow(
        Guid ProductionBatchId,
        string ProductionBatchCode,
        string OutputKey,
        string OutputCode,
        AllocationOutputCategory OutputCategory,
        decimal QuantityEggs,
        string ReasonCode,
        AllocationMethod AllocationMethod,
        bool IsManualOverride);
}
