/*
 * Finds the handling units filled by collection documents that are not canceled and that still
 * hold stock away from their destination. It loads the collections with their allocations and maps
 * each handling unit to the first allocation that filled it. It then loads those units, their
 * stock levels and the ids of virtual locations. Stock is grouped per unit and classified as
 * awaiting transport, in transport or received, and received units are left out.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Shared.Common.Util;

public static partial class HandlingUnitUtil
{
    /// <summary>
    /// The handling units filled by egg collections (CE documents, not canceled) that still hold stock away
    /// from the collection's destination: at the place they were collected (awaiting transport) or in a
    /// virtual location (in transport). Units already at the destination, or empty, are not pending.
    /// </summary>
    public static async Task<List<CollectionHandlingUnit>> GetPendingCollectionHandlingUnitsAsync(
        IDocumentService documentService,
        IHandlingUnitService handlingUnitService,
        IInventoryService inventoryService,
        ILocationService locationService)
    {
        const string allocations = $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}";
        var collections = await documentService.GetAllAsync(null,
            new DocumentFilter
            {
                DocumentTypeId = DocumentType.CEId,
                ExcludedDocumentStatusIds = [DocumentStatus.CanceledId]
            },
            [
                nameof(Document.OriginLocation),
                nameof(Document.DestinationLocation),
                nameof(Document.DocumentLines),
                allocations,
                $"{allocations}.{nameof(DocumentLineAllocation.Product)}",
                $"{allocations}.{nameof(DocumentLineAllocation.UOM)}",
                $"{allocations}.{nameof(DocumentLineAllocation.DestinationLocation)}"
            ]);

        // One entry per handling unit: the collection that filled it.
        var collected = collections
            .SelectMany(document => (document.DocumentLines ?? [])
                .SelectMany(line => line.DocumentLineAllocations ?? [])
                .Where(allocation => allocation.DestinationHandlingUnitId.HasValue)
                .Select(allocation => (Document: document, Allocation: allocation)))
            .GroupBy(x => x.Allocation.DestinationHandlingUnitId!.Value)
            .ToDictionary(g => g.Key, g => g.First());

        // With no collected unit there is nothing to look up, so the three service calls below are
        // skipped.
        if (collected.Count == 0)
            return [];

        // Units without an id are dropped; the dictionary lets the loop look up each stock group's
        // unit by id.
        var handlingUnits = (await handlingUnitService.GetByIdsAsync(collected.Keys))
            .Where(hu => hu.Id.HasValue)
            .ToDictionary(hu => hu.Id!.Value);

        var stockLevels = await inventoryService.GetStockLevelsAsync(new InventoryFilter { HandlingUnitIds = collected.Keys.ToList() });
        // Only membership in this set separates InTransport from Received in the state choice
        // below.
        var virtualLocationIds = (await locationService.GetAllAsync(filter: new LocationFilter { IsVirtual = true }))
            .Where(l => l.Id.HasValue)
            .Select(l => l.Id!.Value)
            .ToHashSet();

        var result = new List<CollectionHandlingUnit>();
        // Only positive stock with both a unit id and a location id counts, so a unit whose stock
        // rows are all zero forms no group and is not reported.
        foreach (var stock in stockLevels.Where(sl => sl.Quantity > 0 && sl.HandlingUnit?.Id != null && sl.Location?.Id != null)
                     .GroupBy(sl => sl.HandlingUnit.Id!.Value))
        {
            // Stock for a unit with no collection entry, or one the handling unit service did not
            // return, is ignored.
            if (!collected.TryGetValue(stock.Key, out var source) || !handlingUnits.TryGetValue(stock.Key, out var handlingUnit))
                continue;

            // When a unit's stock sits in several locations, the first row decides location,
            // state, product and unit, while Quantity sums every row: 10 at the origin and 5 in a
            // virtual location gives AwaitingTransport with 15.
            var current = stock.First();
            // Falls back from the allocation's destination to the document's destination to the
            // current location; in that last case the state is always AwaitingTransport.
            var origin = source.Allocation.DestinationLocation ?? source.Document.DestinationLocation ?? current.Location;
            var destination = source.Document.DestinationLocation ?? origin;

            // The origin is tested first, so a unit at a virtual origin counts as awaiting
            // transport. Any other non-virtual location, the destination included, gives Received.
            var state = current.Location.Id == origin.Id
                ? CollectionHandlingUnitStateCode.AwaitingTransport
                : virtualLocationIds.Contains(current.Location.Id!.Value)
                    ? CollectionHandlingUnitStateCode.InTransport
                    : CollectionHandlingUnitStateCode.Received;

            if (state == CollectionHandlingUnitStateCode.Received)
                continue;

            result.Add(new CollectionHandlingUnit
            {
                HandlingUnit = handlingUnit,
                Product = current.Product ?? source.Allocation.Product!,
                OriginLocation = origin,
                CurrentLocation = current.Location,
                DestinationLocation = destination,
                CollectionDocument = source.Document,
                // No transport document is linked to the unit here: the collection stands in for it.
                TransportDocument = source.Document,
                Quantity = stock.Sum(sl => sl.Quantity),
                Uom = current.UOM ?? source.Allocation.UOM!,
                CollectionHandlingUnitStateCode = state
            });
        }

        // Entries follow the order in which each unit first appears in the stock levels.
        return result;
    }
}
