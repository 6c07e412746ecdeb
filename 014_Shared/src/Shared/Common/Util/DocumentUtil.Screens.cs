using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;

namespace Shared.Common.Util;

/// <summary>
/// What the document screens load with a document (per type), and the customer orders still to fulfil.
/// </summary>
public static partial class DocumentUtil
{
    private const string Lines = nameof(Document.DocumentLines);
    private const string LineAllocations = $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}";

    /// <summary>The header's references and the lines with their products, units and allocations.</summary>
    public static string[] DocumentIncludes =>
    [
        nameof(Document.DocumentType),
        nameof(Document.DocumentStatus),
        nameof(Document.Series),
        nameof(Document.OriginLocation),
        nameof(Document.DestinationLocation),
        nameof(Document.Customer),
        nameof(Document.DeliveryCustomerAddress),
        nameof(Document.Supplier),
        nameof(Document.Carrier),
        nameof(Document.Driver),
        nameof(Document.Vehicle),
        Lines,
        $"{Lines}.{nameof(DocumentLine.Product)}",
        $"{Lines}.{nameof(DocumentLine.ProductPackaging)}",
        $"{Lines}.{nameof(DocumentLine.UOM)}",
        $"{Lines}.{nameof(DocumentLine.MainUOM)}",
        $"{Lines}.{nameof(DocumentLine.OriginDocument)}",
        LineAllocations,
        $"{LineAllocations}.{nameof(DocumentLineAllocation.Lot)}",
        $"{LineAllocations}.{nameof(DocumentLineAllocation.OriginLocation)}",
        $"{LineAllocations}.{nameof(DocumentLineAllocation.DestinationLocation)}",
        $"{LineAllocations}.{nameof(DocumentLineAllocation.OriginHandlingUnit)}",
        $"{LineAllocations}.{nameof(DocumentLineAllocation.DestinationHandlingUnit)}",
        // the line and allocation models build their unit options from the product's units, and the screens read the
        // product's type and stock tracking
        .. ProductUtil.MinimalIncludes.Select(i => $"{Lines}.{nameof(DocumentLine.Product)}.{i}"),
        $"{LineAllocations}.{nameof(DocumentLineAllocation.Product)}",
        .. ProductUtil.MinimalIncludes.Select(i => $"{LineAllocations}.{nameof(DocumentLineAllocation.Product)}.{i}"),
        $"{LineAllocations}.{nameof(DocumentLineAllocation.UOM)}"
    ];

    public static string[] DocumentGRIncludes => DocumentIncludes;
    public static string[] DocumentGTIncludes => DocumentIncludes;
    public static string[] DocumentMSIncludes => DocumentIncludes;
    // RM and RF search products by the supplier's product types.
    public static string[] DocumentRMIncludes => [.. DocumentIncludes, $"{nameof(Document.Supplier)}.{nameof(Supplier.SupplierProductTypes)}"];
    public static string[] DocumentRFIncludes => [.. DocumentIncludes, $"{nameof(Document.Supplier)}.{nameof(Supplier.SupplierProductTypes)}"];
    public static string[] DocumentECIncludes => DocumentIncludes;
    public static string[] DocumentEXIncludes => DocumentIncludes;

    /// <summary>Production documents also carry what is produced and the grader.</summary>
    public static string[] DocumentLPIncludes =>
    [
        .. DocumentIncludes,
        nameof(Document.Product),
        nameof(Document.BOM),
        nameof(Document.ProductPackaging),
        nameof(Document.EggGrader),
        nameof(Document.DocumentProductionBatches)
    ];

    public static string[] DocumentOPIncludes => DocumentLPIncludes;

    /// <summary>
    /// Confirmed customer orders (EC) that are not yet fulfilled.
    /// </summary>
    public static async Task<List<Document>> GetPendingCustomerOrders(IDocumentService documentService, string[] includes)
    {
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.ECId,
            DocumentStatusIds = [DocumentStatus.ConfirmedId]
        };

        var confirmedOrders = await documentService.GetAllAsync(null, filter, includes);
        var ids = confirmedOrders.Where(d => d.Id.HasValue).Select(d => d.Id!.Value).Distinct().ToList();
        if (ids.Count == 0)
            return [];

        var summaries = await documentService.GetFulfilmentSummariesAsync(ids);

        return confirmedOrders
            .Where(d => d.Id.HasValue
                        && summaries.TryGetValue(d.Id.Value, out var summary)
                        && summary.FulfillmentStateCode != FulfillmentStateCode.Fulfilled)
            .ToList();
    }
}
