using Shared.Common.Entities;

namespace Backoffice.ValueObjects;

/// <summary>
/// The dashboard's figures at one moment (see DashboardService.GetSnapshotAsync).
/// </summary>
public sealed class DashboardSnapshot
{
    public int ShipmentsTodayCount { get; init; }
    public int PendingOrderCount { get; init; }
    public int LowStockProductCount { get; init; }
    public int StockRuptureProductCount { get; init; }
    public int ExpiredLotCount { get; init; }
    public int CriticalValidityCount { get; init; }
    public int WarningValidityCount { get; init; }
    public int ReceiptsToValidateCount { get; init; }
    public int ReceiptDivergenceCount { get; init; }
    public int PendingCollectionHandlingUnitCount { get; init; }
    public int UrgentHandlingUnitCount { get; init; }
    public int ActiveProductionLotCount { get; init; }
    public int RequiredProductCount { get; init; }
    public int UnitsToProduce { get; init; }
    public IReadOnlyList<Document> LatestDocuments { get; init; } = [];
    public IReadOnlyList<Document> InProgressBatches { get; init; } = [];
    public IReadOnlyList<DashboardAlert> Alerts { get; init; } = [];
}
