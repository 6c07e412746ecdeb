/*
 * Prints a stock listing report. It loads the report file by id and fetches the company record and
 * the stock levels for a filter. Each stock line becomes a flat row, and the rows are sorted by
 * product name. The rows and the grouping flags are wrapped in one report object. That object and
 * the company go to the report manager's Print call as named data sources.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Reporting.Interfaces;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;

namespace Shared.Client.Services;

public class StockPrintingService
{
    private readonly ICompanyService _companyService;
    private readonly IInventoryService _inventoryService;
    private readonly IReportFileService _reportFileService;

    public StockPrintingService(
        ICompanyService companyService,
        IInventoryService inventoryService,
        IReportFileService reportFileService)
    {
        _companyService = companyService;
        _inventoryService = inventoryService;
        _reportFileService = reportFileService;
    }

    /// <summary>
    /// The three grouping flags are only copied into the report data; no grouping happens here. The
    /// printer and numCopies go straight to Print.
    /// </summary>
    public async Task PrintStockListing(
        InventoryFilter filter,
        bool groupByLocation,
        bool groupByLot,
        bool groupByHu,
        string printer,
        string reportId,
        int numCopies)
    {
        // A null lookup result throws before any company or stock data is fetched, so a missing
        // report costs no queries.
        var file = await _reportFileService.FindByIdAsync(reportId, true) ??
                   throw new System.Exception($"Relatório {reportId} não encontrado");

        // The report manager comes from the service locator when this method runs, not through the
        // constructor.
        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();

        // === EMPRESA (1 LINHA) ===
        var company = await _companyService.GetAsync();

        // === DATA ===
        var lines = await _inventoryService
            .GetStockLevelsAsync(filter);

        // Product, location and unit of measure need non-null ids, because .Value on a null id
        // throws. Lot and handling unit are optional and stay null when absent. ProductPackagingId
        // is always null.
        var rows = lines
            .Select(s => new StockListingRowDto
            {
                ProductId = s.Product.Id!.Value,
                ProductPackagingId = null,

                LocationId = s.Location.Id!.Value,
                LotId = s.Lot?.Id,
                HandlingUnitId = s.HandlingUnit?.Id,

                UomId = s.UOM.Id!.Value,

                ProductReference = s.Product.Reference,
                ProductName = s.Product.Name,

                UomName = s.UOM.Name,
                UomAbbreviation = s.UOM.Abbreviation,

                LocationName = s.Location.Name,
                LotCode = s.Lot?.Code,
                HandlingUnitIdentifier = s.HandlingUnit?.HandlingUnitIdentifier,

                Quantity = s.Quantity,
                Available = s.Available
            })
            .ToList();

        // === DTO FINAL (FILTROS NO SERVER) ===
        var data = new StockListingReportDto
        {
            Filters = new StockListingFilterDto
            {
                GroupByLocation = groupByLocation,
                GroupByLot = groupByLot,
                GroupByHandlingUnit = groupByHu
            },
            Rows = rows
                .OrderBy(x => x.ProductName, System.StringComparer.CurrentCultureIgnoreCase)
                .ToList()
        };

        // === BINDING ===
        var dataSources = new Dictionary<string, IEnumerable>
        {
            { "Company", new[] { company } },
            { "StockListing", new[] { data } }
        };

        // Each data source name maps to a one-element array, so the report gets one company object
        // and one listing object that holds all the rows.
        await reportManager.Print(file, printer, numCopies, dataSources);
    }
}
