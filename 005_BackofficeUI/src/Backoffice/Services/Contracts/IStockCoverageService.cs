using Backoffice.UI.ViewModels;

namespace Backoffice.Services.Contracts;

/// <summary>
/// Stock coverage per product and warehouse: stock on hand against the minimum, for the coverage screen.
/// </summary>
public interface IStockCoverageService
{
    Task<StockCoverageFilterOptions> GetFilterOptionsAsync(CancellationToken cancellationToken = default);

    Task<IReadOnlyList<StockCoverageRowDto>> GetStockCoverageAsync(StockCoverageQuery query, CancellationToken cancellationToken = default);
}
