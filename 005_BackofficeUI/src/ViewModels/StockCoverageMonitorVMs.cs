/*
 * Defines the filter inputs, lookup lists and row data for a stock-coverage screen, plus a row
 * view model that derives availability, shortage, replenishment figures and a status for each
 * product and warehouse row. StockCoverageIndexOptions and StockCoverageQuery carry matching
 * filter flags, both defaulting to low-stock rows only, while StockCoverageFilterOptions holds the
 * choices for the warehouse, category and source filters. StockCoverageRowVM copies a
 * StockCoverageRowDto once in its constructor, and every computed member reads only those copied
 * values.
 */
using System;
using System.Collections.Generic;

namespace Backoffice.UI.ViewModels;

public sealed class StockCoverageIndexOptions
{
    public bool LowStockOnly { get; init; } = true;
    public Guid? WarehouseId { get; init; }
    public bool IncludeDisabledPolicies { get; init; }
    public string? Category { get; init; }
    public string? Source { get; init; }
    public string? Status { get; init; }

    /// <summary>
    /// Sets no warehouse, category, source or status filter, so only the two flags narrow the
    /// result.
    /// </summary>
    public static StockCoverageIndexOptions LowStockDashboard()
    {
        return new StockCoverageIndexOptions
        {
            LowStockOnly = true,
            IncludeDisabledPolicies = false,
        };
    }
}

public sealed class StockCoverageQuery
{
    public string? SearchText { get; init; }
    public Guid? WarehouseId { get; init; }
    public Guid? ProductId { get; init; }
    public string? Category { get; init; }
    public string? Source { get; init; }
    public string? Status { get; init; }
    public bool LowStockOnly { get; init; } = true;
    public bool IncludeDisabledPolicies { get; init; }
}

public sealed record StockCoverageWarehouseOption(Guid Id, string Name);

public sealed class StockCoverageFilterOptions
{
    /// <summary>
    /// Empty arrays as defaults mean a consumer gets an empty list rather than null when a
    /// collection is not set.
    /// </summary>
    public IReadOnlyCollection<StockCoverageWarehouseOption> Warehouses { get; init; } = Array.Empty<StockCoverageWarehouseOption>();
    public IReadOnlyCollection<string> Categories { get; init; } = Array.Empty<string>();
    public IReadOnlyCollection<string> Sources { get; init; } = Array.Empty<string>();
}

public sealed class StockCoverageRowDto
{
    public Guid ProductId { get; init; }
    public string ProductCode { get; init; } = string.Empty;
    public string ProductName { get; init; } = string.Empty;
    public string Category { get; init; } = string.Empty;
    public Guid WarehouseId { get; init; }
    public string WarehouseName { get; init; } = string.Empty;
    public string UomName { get; init; } = string.Empty;
    public decimal OnHandQuantity { get; init; }
    public decimal ReservedQuantity { get; init; }
    public decimal BlockedQuantity { get; init; }
    public decimal MinimumQuantity { get; init; }
    public decimal? MaximumQuantity { get; init; }
    public decimal OpenReplenishmentQuantity { get; init; }
    public int AffectedOrderCount { get; init; }
    public string ReplenishmentSource { get; init; } = string.Empty;
    public string PreferredSupplierName { get; init; } = string.Empty;
    public DateTime? ExpectedReplenishmentDate { get; init; }
    public bool PolicyEnabled { get; init; } = true;
}

public sealed class StockCoverageRowVM
{
    /// <summary>
    /// Reads dto without a null check, so callers must pass a row; after construction all values
    /// are get-only.
    /// </summary>
    public StockCoverageRowVM(StockCoverageRowDto dto)
    {
        ProductId = dto.ProductId;
        ProductCode = dto.ProductCode;
        ProductName = dto.ProductName;
        Category = dto.Category;
        WarehouseId = dto.WarehouseId;
        WarehouseName = dto.WarehouseName;
        UomName = dto.UomName;
        OnHandQuantity = dto.OnHandQuantity;
        ReservedQuantity = dto.ReservedQuantity;
        BlockedQuantity = dto.BlockedQuantity;
        MinimumQuantity = dto.MinimumQuantity;
        MaximumQuantity = dto.MaximumQuantity;
        OpenReplenishmentQuantity = dto.OpenReplenishmentQuantity;
        AffectedOrderCount = dto.AffectedOrderCount;
        ReplenishmentSource = dto.ReplenishmentSource;
        PreferredSupplierName = dto.PreferredSupplierName;
        ExpectedReplenishmentDate = dto.ExpectedReplenishmentDate;
        PolicyEnabled = dto.PolicyEnabled;
    }

    public Guid ProductId { get; }
    public string ProductCode { get; }
    public string ProductName { get; }
    public string Category { get; }
    public Guid WarehouseId { get; }
    public string WarehouseName { get; }
    public string UomName { get; }
    public decimal OnHandQuantity { get; }
    public decimal ReservedQuantity { get; }
    public decimal BlockedQuantity { get; }
    public decimal MinimumQuantity { get; }
    public decimal? MaximumQuantity { get; }
    public decimal OpenReplenishmentQuantity { get; }
    public int AffectedOrderCount { get; }
    public string ReplenishmentSource { get; }
    public string PreferredSupplierName { get; }
    public DateTime? ExpectedReplenishmentDate { get; }
    public bool PolicyEnabled { get; }

    /// <summary>
    /// Clamped at zero, so on hand 10, reserved 8 and blocked 5 gives 0 rather than -3.
    /// </summary>
    public decimal AvailableQuantity => Math.Max(0m, OnHandQuantity - ReservedQuantity - BlockedQuantity);

    /// <summary>
    /// Adds open replenishment to the clamped figure: available 0 plus 6 open gives 6.
    /// </summary>
    public decimal ProjectedAvailableQuantity => AvailableQuantity + OpenReplenishmentQuantity;

    public decimal ShortageQuantity => Math.Max(0m, MinimumQuantity - AvailableQuantity);

    /// <summary>
    /// Same as ShortageQuantity but against projected stock: minimum 10, available 4, open 3 gives
    /// shortage 6 and net shortage 3.
    /// </summary>
    public decimal NetShortageQuantity => Math.Max(0m, MinimumQuantity - ProjectedAvailableQuantity);

    /// <summary>
    /// Targets the maximum when it is set and positive, otherwise the minimum: maximum 50 with
    /// projected 30 suggests 20; no maximum, minimum 20 and projected 25 suggests 0.
    /// </summary>
    public decimal SuggestedReplenishmentQuantity =>
        PolicyEnabled
            ? Math.Max(0m, (MaximumQuantity is > 0 ? MaximumQuantity.Value : MinimumQuantity) - ProjectedAvailableQuantity)
            : decimal.Zero;

    /// <summary>
    /// Compares current availability, not projected, so stock that pending replenishment will cover
    /// still counts as below minimum here.
    /// </summary>
    public bool IsBelowMinimum => PolicyEnabled && AvailableQuantity < MinimumQuantity;

    /// <summary>
    /// Checks run in order, so an inactive policy wins over all quantities; for example, minimum
    /// 10, available 4 and open 8 give projected 12 and "Reposição pendente".
    /// </summary>
    public string Status
    {
        get
        {
            if (!PolicyEnabled)
            {
                return "Política inativa";
            }

            if (!IsBelowMinimum)
            {
                return "Coberto";
            }

            if (ProjectedAvailableQuantity >= MinimumQuantity)
            {
                return "Reposição pendente";
            }

            // A row with nothing available, or with affected orders, is critical even if the gap
            // is small.
            return AvailableQuantity <= decimal.Zero || AffectedOrderCount > 0
                ? "Crítico"
                : "Abaixo mínimo";
        }
    }

    /// <summary>
    /// Ranks the most urgent status lowest for ascending sorts; the keys must match the Status
    /// strings exactly, or the row falls to 9.
    /// </summary>
    public int SortOrder => Status switch
    {
        "Crítico" => 0,
        "Abaixo mínimo" => 1,
        "Reposição pendente" => 2,
        "Coberto" => 3,
        "Política inativa" => 4,
        _ => 9,
    };
}
