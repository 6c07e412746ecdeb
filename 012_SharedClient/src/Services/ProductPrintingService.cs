/*
 * Prints product labels: loads the requested products through a single Ids filter, looks up the
 * report by id (throwing if it is absent) and passes products and the company record to the report
 * manager, which prints the given number of copies on the named printer.
 */
using System.Collections;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Reporting.Interfaces;

namespace Shared.Client.Services;

public class ProductPrintingService
{
    private readonly ICompanyService _companyService;
    private readonly IProductService _productService;
    private readonly IReportFileService _reportFileService;

    public ProductPrintingService(
        ICompanyService companyService,
        IProductService productService,
        IReportFileService reportFileService
    )
    {
        _companyService = companyService;
        _productService = productService;
        _reportFileService = reportFileService;
    }

    public async Task PrintLabels(List<Guid> productIds, string printer, string reportId, int numCopies)
    {
        var productFilter = new ProductFilter { Ids = productIds };
        // Ids with no matching product just produce no label, and an empty result still reaches
        // the report manager, as there is no empty check.
        var productsToPrint = await _productService.GetAllAsync(null, productFilter);

        //Obter o relatório
        var report = await _reportFileService.FindByIdAsync(reportId, true) ?? throw new Exception("Relatório " + reportId + " não encontrado");

        //Obter o gestor e chamar função da impressão
        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
        var company = await _companyService.GetAsync();
        // The report reads resources named Company and ProductLabels; the company is wrapped in a
        // one-element array to satisfy IEnumerable.
        var reportResources = new Dictionary<string, IEnumerable>
        {
            { "Company", new[] { company } },
            { "ProductLabels", productsToPrint.ToArray() }
        };

        await reportManager.Print(report, printer, numCopies, reportResources);
    }
}
