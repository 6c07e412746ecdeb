/*
 * A partial Entity Framework context that adds sets for origin/destination pairs, volume discounts
 * and packaging material allocations, plus four data operations. CreateOfflineShipmentAsync packs
 * its parameters into deferred-process arguments and hands them to a dispatch service resolved
 * from the injected service provider. GetSnapshotForExcelAsync sums open sell-order demand per
 * day, customer, product and unit. GetVolumeDiscountChangeTrackersAsync pairs a volume discount
 * with its highest-versioned log row. AddBulkPackagingMaterialAllocationsAsync copies allocations
 * and bulk-inserts the copies.
 */
using Shared.Common.Entities;
using Shared.Common.Abstracts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Enums;
using Shared.Common.Helpers;
using Shared.Common.Interface;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.Extensions.DependencyInjection;
using Shared.Common.Entities.InventoryModule;
using Shared.Common.Entities.InventoryModule.Treatment;
using Shared.Common.ValueObjects;
using Shared.Common.ViewModels.OfflineShipmentModels;

namespace Shared.Common.Database;

public partial class ApplicationDb : DbContext, IEvnolinApp
{
    /// <summary>
    /// Kept so that services can be resolved when a method runs, not when the context is built.
    /// </summary>
    private IServiceProvider _serviceProvider;

    public ApplicationDb(DbContextOptions<ApplicationDb> options,
        IServiceProvider serviceProvider) : base(options)
    {
        _serviceProvider = serviceProvider;
    }

    public virtual DbSet<CoOriginDestination> CoOriginDestinations { get; set; }
    public virtual DbSet<CoVolumeDiscountLog> CoVolumeDiscountLogs { get; set; }
    public DbSet<PackagingMaterialAllocation> PackagingMaterialAllocations { get; set; }

    /// <summary>
    /// Builds the in-memory shipment and queues the work, but does not add the shipment to any set
    /// here. Args is an untyped positional list, so adding, removing or reordering entries changes
    /// what each position carries to the queued method.
    /// </summary>
    public async Task<OfflineShipment> CreateOfflineShipmentAsync(string code,
        OfflineShipmentStatusCode statusCode = OfflineShipmentStatusCode.Pending,
        string? message = null,
        bool lockAllocations = true,
        bool skipSalesOrder = false,
        bool skipOutgoingDelivery = false,
        bool onlyNonSchedulableProducts = false,
        string? packSpecType = null,
        Guid? productionGroupId = null,
        Guid? operatorProfileId = null,
        Guid? executedByUserId = null,
        DateTime? startDate = null,
        DateTime? endDate = null,
        bool shipmentFastScan = false)
    {
        var args = new StorageScope.DeferredProcessArgs
        {
            Scope = ApplicationDbVectorManager.Models.Enums.StorageScopeCode.Global.ToString(),
            MethodName = "process_offline_shipment",
            Timeout = 120,
            Args = new List<object?>
            {
                GetCurrentUserName(),
                GetCurrentUserSource().ToString()!,
                ApplicationDbVectorManager.Models.Enums.NotificationChannelCode.Sse.ToString(),
                code,
                statusCode.ToString(),
                message,
                lockAllocations,
                skipSalesOrder,
                skipOutgoingDelivery,
                onlyNonSchedulableProducts,
                packSpecType,
                productionGroupId,
                operatorProfileId,
                executedByUserId,
                startDate,
                endDate,
                shipmentFastScan
            }
        };

        // Built before enqueueing. ScopeId taken from args at this point is replaced once the
        // dispatch response arrives.
        var offlineShipment = new OfflineShipment
        {
            Code = code,
            MethodName = args.MethodName,
            Timeout = args.Timeout,
            Title = "انتظار",
            StatusCode = statusCode,
            StatusMessage = message,
            LockAllocations = lockAllocations,
            ShipmentFastScan = shipmentFastScan,
            ScopeId = args.ScopeId,
        };

        // GetRequiredService throws if the dispatch service is not registered, so the call fails
        // before anything is queued.
        var service = _serviceProvider.GetRequiredService<ApplicationDbVectorManager.Services.IScopeDispatchService>();
        var response = await service.EnqueueAsync(args);
        // On failure, the service's errors become the exception message and no shipment is
        // returned.
        if (response.Failed)
            throw new InvalidOperationException(response.GetErrors());

        // On success, Content is assumed to be non-null: the entity id becomes the shipment Id and
        // the queue item id becomes ScopeId.
        offlineShipment.Id = response.Content!.EntityId;
        offlineShipment.ScopeId = response.Content!.Id;
        return offlineShipment;
    }

    public async Task<OutstandingOrderDemand> GetSnapshotForExcelAsync(DateTime? filterDate = null)
    {
        // Sell orders in any of these statuses count as no longer outstanding and are left out, as
        // are deleted orders and deleted lines.
        var excludedStatusCodes = new[] { OrderStatusCode.Completed, OrderStatusCode.Approved, OrderStatusCode.Canceled };
        var baseQuery = Orders
            .Where(o => !o.IsDeleted)
            .Where(o => !excludedStatusCodes.Contains(o.OrderStatus!.Code))
            .Where(o => o.OrderType!.Code == OrderTypeCode.SellOrder)
            .SelectMany(o => o.OrderDetails!)
            .Where(d => !d.IsDeleted);

        // Covers the whole calendar day of filterDate. A value of 14:30 gives a range from
        // midnight to one tick before the next midnight, so the time part of the argument does not
        // matter.
        if (filterDate.HasValue)
        {
            var startDate = filterDate.Value.Date;
            var endDate = startDate.AddDays(1).AddTicks(-1);
            baseQuery = baseQuery.Where(d => d.Order!.PromisedDeliveryDate >= startDate &&
                                             d.Order.PromisedDeliveryDate <= endDate);
        }

        // The filter and projection run in the database. The grouping below runs in memory on the
        // loaded rows.
        var data = await baseQuery
            .Select(d => new OutstandingOrderDemandEntry
            {
                PromisedDeliveryDate = d.Order!.PromisedDeliveryDate,
                Customer = d.Order.Customer!,
                Product = d.Product!,
                Uom = d.Uom!,
                TotalQuantity = d.Quantity
            })
            .ToListAsync();

        // Grouping uses the date part, so lines promised at different times on the same day merge.
        // Two lines for the same day, customer, product and unit with quantities 5 and 3 become
        // one entry of 8.
        var entries = from e in data
                      group e by new
                      {
                          e.PromisedDeliveryDate.Date,
                          e.Customer,
                          e.Product,
                          e.Uom,
                      } into g
                      select new OutstandingOrderDemandEntry
                      {
                          PromisedDeliveryDate = g.Key.Date,
                          Customer = g.Key.Customer,
                          Product = g.Key.Product,
                          Uom = g.Key.Uom,
                          TotalQuantity = g.Sum(o => o.TotalQuantity)
                      };

        return Create(entries.ToList(), null, null);
    }

    /// <summary>
    /// Declared nullable, so the methods below dereference these sets with the null-forgiving
    /// operator.
    /// </summary>
    public DbSet<VolumeDiscount>? VolumeDiscounts { get; set; }
    public DbSet<VolumeDiscountLog>? VolumeDiscountLogs { get; set; }

    /// <summary>
    /// Returns null when no discount matches. Without an id it takes the first discount the
    /// unordered query yields, with Products and Customers loaded and no tracking.
    /// </summary>
    public async Task<ChangeTrackerModel<VolumeDiscount>?> GetVolumeDiscountChangeTrackersAsync(
        Guid? volumeDiscountId = null)
    {
        ChangeTrackerModel<VolumeDiscount>? result = null;
        var volumeDiscountQuery = volumeDiscountId.HasValue
            ? VolumeDiscounts!.Where(vd => vd.Id == volumeDiscountId).AsNoTracking()
            : VolumeDiscounts!.AsNoTracking();

        var volumeDiscount = await volumeDiscountQuery
            .Include(vd => vd.Products)
            .Include(vd => vd.Customers)
            .FirstOrDefaultAsync();

        if (volumeDiscount is not null)
        {
            // The highest VersionNumber is taken as the latest log. This query runs synchronously
            // inside the async method.
            var latestVolumeDiscountVersion = VolumeDiscountLogs!
                .Where(x => x.EntityId == volumeDiscount!.Id)
                .OrderByDescending(x => x.VersionNumber)
                .AsNoTracking()
                .FirstOrDefault();

            // With no log row, OriginalValues and VersionNumber are both null in the result,
            // although the entry is still returned.
            var currenVolumeDiscount = latestVolumeDiscountVersion != null
                ? latestVolumeDiscountVersion.OriginalValues : (string?)null;
            result = new()
            {
                OriginalValues = currenVolumeDiscount!,
                EntityId = volumeDiscount.Id,
                Entry = volumeDiscount,
                VersionNumber = latestVolumeDiscountVersion?.VersionNumber!
            };
        }

        return result;
    }

    /// <summary>
    /// Each input becomes a new instance that carries only the properties listed below. Every other
    /// property, such as DocumentId, the unit fields, locations and lots, keeps its default value
    /// in the inserted rows.
    /// </summary>
    public async Task AddBulkPackagingMaterialAllocationsAsync(IEnumerable<PackagingMaterialAllocation> models, CancellationToken cancellationToken = default)
    {
        var records = models.Select(x => x)
                        .Select(x => new PackagingMaterialAllocation
                        {
                            Id = x.Id,
                            OrganizationId = x.OrganizationId,
                            ProductId = x.ProductId,
                            Quantity = x.Quantity,
                            IsImported = x.IsImported,
                            SortOrder = x.SortOrder,
                            IsDeleted = x.IsDeleted,
                            DeletedAt = x.DeletedAt,
                            CreatedAt = x.CreatedAt,
                            UpdatedAt = x.UpdatedAt,

                        })
                        .ToArray();
        await BulkInsertAsync(records);
    }
}
