/*
 * Wraps a ProductionRun entity with observable collections of its batches, products and supplies.
 * Each child model is built with this run, and live filtered views list the active items of each
 * collection. The model answers layout questions about the egg grader's lanes, zones and
 * partitions. It also answers scope questions that join supplies, products and batches through the
 * lanes and zones the supplies feed. GetLaneOutputs turns the active products that have a current
 * batch into one output record per lane. The filtered views are DynamicData pipelines whose
 * subscriptions are held in _disposables.
 */
using System.Collections.ObjectModel;
using DynamicData;
using DynamicData.Binding;
using Shared.Common.Dtos;
using Shared.Common.Entities;
using Shared.Common.Util;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;
public partial class ProductionRunModel : BaseEntityModel<ProductionRun, ProductionRunModel>, IFactory<ProductionRun, ProductionRunModel>
{
    public ProductionRunModel() : this(new ProductionRun())
    {
    }

    public ProductionRunModel(ProductionRun productionRun) : base(productionRun)
    {
        if (productionRun.EggGrader != null)
        {
            // The grader wrapper is built straight into the field, so its setter does not run
            // during construction.
            _eggGrader = new EggGraderModel(productionRun.EggGrader);
        }

        // The active views are bound before the children are built: product and supply models
        // subscribe to them in their constructors.
        _disposables.Add(ProductionRunProducts.ToObservableChangeSet()
            .AutoRefresh(p => p.IsActive)
            .Filter(p => p.IsActive)
            .Bind(out var activeProductionRunProducts)
            .Subscribe());
        // AutoRefresh re-runs the filter when a product's IsActive changes. A product then enters
        // or leaves this view while staying in ProductionRunProducts.
        ActiveProductionRunProducts = activeProductionRunProducts;

        _disposables.Add(ProductionRunSupplies.ToObservableChangeSet()
            .AutoRefresh(s => s.IsActive)
            .Filter(s => s.IsActive)
            .Bind(out var activeProductionRunSupplies)
            .Subscribe());
        // Same pipeline for supplies; a supply leaves this view when its IsActive turns false.
        ActiveProductionRunSupplies = activeProductionRunSupplies;

        _disposables.Add(ProductionBatches.ToObservableChangeSet()
            .AutoRefresh(b => b.IsActive)
            .Filter(b => b.IsActive)
            .Bind(out var activeProductionBatches)
            .Subscribe());
        // Same pipeline for batches, driven by each batch's IsActive.
        ActiveProductionBatches = activeProductionBatches;

        // Null child lists are replaced with empty ones. Each factory passes this run to the child
        // model it creates.
        productionRun.ProductionBatches ??= [];
        SyncCollection(productionRun.ProductionBatches, ProductionBatches, e => new ProductionBatchModel(e, this));

        productionRun.ProductionRunProducts ??= [];
        SyncCollection(productionRun.ProductionRunProducts, ProductionRunProducts, e => new ProductionRunProductModel(e, this));

        productionRun.ProductionRunSupplies ??= [];
        SyncCollection(productionRun.ProductionRunSupplies, ProductionRunSupplies, e => new ProductionRunSupplyModel(e, this));

        // Cleared only after all three child collections are built.
        IsChanged = false;
    }

    public static ProductionRunModel New(ProductionRun e) => new(e);

    public ObservableCollection<ProductionBatchModel> ProductionBatches { get; } = [];
    public ObservableCollection<ProductionRunProductModel> ProductionRunProducts { get; } = [];
    public ObservableCollection<ProductionRunSupplyModel> ProductionRunSupplies { get; } = [];

    /// <summary>Batches without an end time.</summary>
    public ReadOnlyObservableCollection<ProductionBatchModel> ActiveProductionBatches { get; }

    /// <summary>Products whose production state is active (draft, pending, paused, inProgress).</summary>
    public ReadOnlyObservableCollection<ProductionRunProductModel> ActiveProductionRunProducts { get; }

    /// <summary>Supplies with status "active" that are not queued as next.</summary>
    public ReadOnlyObservableCollection<ProductionRunSupplyModel> ActiveProductionRunSupplies { get; }

    #region entity properties

    /// <summary>
    /// No setter, so the id comes only from the entity.
    /// </summary>
    public Guid? Id => _entity.Id;

    public DateTime Date
    {
        get => _entity.Date;
        set => SetProperty(_entity.Date, value, _entity, (u, n) => u.Date = n);
    }

    public DateTime StartDateTime
    {
        get => _entity.StartDateTime;
        set => SetProperty(_entity.StartDateTime, value, _entity, (u, n) => u.StartDateTime = n);
    }

    public DateTime EndDateTime
    {
        get => _entity.EndDateTime;
        set => SetProperty(_entity.EndDateTime, value, _entity, (u, n) => u.EndDateTime = n);
    }

    public Guid? EggGraderId
    {
        get => _entity.EggGraderId;
        // The id setters are private; each id changes only through its navigation setter, which
        // writes value?.Id.
        private set => SetProperty(_entity.EggGraderId, value, _entity, (u, n) => u.EggGraderId = n);
    }

    public Guid? PackingCenterLocationId
    {
        get => _entity.PackingCenterLocationId;
        private set => SetProperty(_entity.PackingCenterLocationId, value, _entity, (u, n) => u.PackingCenterLocationId = n);
    }

    public Guid? OriginLocationId
    {
        get => _entity.OriginLocationId;
        private set => SetProperty(_entity.OriginLocationId, value, _entity, (u, n) => u.OriginLocationId = n);
    }

    public Guid? DestinationLocationId
    {
        get => _entity.DestinationLocationId;
        private set => SetProperty(_entity.DestinationLocationId, value, _entity, (u, n) => u.DestinationLocationId = n);
    }

    public Guid? ProductionRunStatusId
    {
        get => _entity.ProductionRunStatusId;
        private set => SetProperty(_entity.ProductionRunStatusId, value, _entity, (u, n) => u.ProductionRunStatusId = n);
    }

    private EggGraderModel? _eggGrader;
    public EggGraderModel? EggGrader
    {
        get => _eggGrader;
        set
        {
            _eggGrader = value;
            // The wrapper field is set first, so EggGrader already returns the new model when
            // notified. The entity receives the unwrapped grader, and EggGraderId follows it.
            SetProperty(_entity.EggGrader, value?.GetEntity(), _entity, (u, n) => u.EggGrader = n, nameof(EggGrader));
            EggGraderId = value?.Id;
        }
    }

    public Location? PackingCenterLocation
    {
        get => _entity.PackingCenterLocation;
        set
        {
            SetProperty(_entity.PackingCenterLocation, value, _entity, (u, n) => u.PackingCenterLocation = n);
            PackingCenterLocationId = value?.Id;
        }
    }

    public Location? OriginLocation
    {
        get => _entity.OriginLocation;
        set
        {
            SetProperty(_entity.OriginLocation, value, _entity, (u, n) => u.OriginLocation = n);
            OriginLocationId = value?.Id;
        }
    }

    public Location? DestinationLocation
    {
        get => _entity.DestinationLocation;
        set
        {
            SetProperty(_entity.DestinationLocation, value, _entity, (u, n) => u.DestinationLocation = n);
            DestinationLocationId = value?.Id;
        }
    }

    public ProductionRunStatus? ProductionRunStatus
    {
        get => _entity.ProductionRunStatus;
        set
        {
            SetProperty(_entity.ProductionRunStatus, value, _entity, (u, n) => u.ProductionRunStatus = n);
            ProductionRunStatusId = value?.Id;
        }
    }

    #endregion

    #region grader layout

    /// <summary>
    /// False when no grader is set.
    /// </summary>
    public bool HasManualLanes() => EggGrader?.HasManualLanes ?? false;

    /// <summary>
    /// One batch can run per grader partition (zones joined by shared lanes); a grader without
    /// partitions runs one batch at a time.
    /// </summary>
    public int MaxConcurrentBatches => Math.Max(1, EggGrader?.EggGraderPartitions.Count ?? 0);

    /// <summary>
    /// Empty when no grader is set. Lanes come back in the grader's order, not the order of
    /// laneNums, and numbers the grader lacks are simply dropped.
    /// </summary>
    public List<EggGraderLane> GetLanesFromLaneNums(List<int> laneNums)
        => EggGrader == null ? [] : [.. EggGrader.Lanes.Where(l => laneNums.Contains(l.Lane))];

    /// <summary>
    /// Empty when no grader is set; zones keep the grader's order, and unknown ids are ignored.
    /// </summary>
    public List<EggGraderZone> GetZonesFromZoneIds(List<string> zoneIds)
        => EggGrader == null ? [] : [.. EggGrader.Zones.Where(z => zoneIds.Contains(z.Id))];

    /// <summary>Partitions holding any of the zones.</summary>
    public List<EggGraderPartition> GetPartitionsForZones(List<string> zoneIds)
        => EggGrader == null ? [] : [.. EggGrader.Partitions.Where(p => p.ZoneIds.Intersect(zoneIds).Any())];

    /// <summary>The descriptions of the partitions holding the zones, or null when none does.</summary>
    public string? GetScopeGroupLabelForZones(List<string> zoneIds)
    {
        // Example: zones spread over partitions described as A and B give "A + B".
        var partitions = GetPartitionsForZones(zoneIds);
        return partitions.Count == 0 ? null : string.Join(" + ", partitions.Select(p => p.Description));
    }

    #endregion

    #region supplies, products and batches

    /// <summary>
    /// Union of the lanes of every zone the supply feeds; a lane shared by two zones appears once.
    /// </summary>
    private static HashSet<int> LanesOf(ProductionRunSupplyModel supply) => [.. supply.Zones.SelectMany(z => z.Lanes)];

    /// <summary>The active supplies with the tracks and lanes their zones feed.</summary>
    public List<SupplyChannel> GetSupplyChannels()
        => [.. ActiveProductionRunSupplies
            .OrderBy(s => s.SortOrder)
            .Select(s => new SupplyChannel(s, s.Tracks.ToHashSet(), LanesOf(s)))];

    /// <summary>Supplies whose zones feed any lane of the product.</summary>
    public List<ProductionRunSupplyModel> GetSuppliesForProduct(ProductionRunProductModel productionRunProduct)
        => [.. ProductionRunSupplies.Where(s => LanesOf(s).Overlaps(productionRunProduct.Lanes))];

    /// <summary>Active products on any lane the supply's zones feed.</summary>
    public List<ProductionRunProductModel> GetProductsForSupply(ProductionRunSupplyModel productionRunSupply)
    {
        // Only active products are searched here, whereas GetSuppliesForProduct searches supplies
        // of any status.
        var lanes = LanesOf(productionRunSupply);
        return [.. ActiveProductionRunProducts.Where(p => p.Lanes.Any(lanes.Contains))];
    }

    /// <summary>
    /// Active supplies in ascending SortOrder.
    /// </summary>
    public List<ProductionRunSupplyModel> GetCurrentProductionRunSupplies()
        => [.. ActiveProductionRunSupplies.OrderBy(s => s.SortOrder)];

    /// <summary>
    /// Queued supplies in SortOrder, whatever their active state.
    /// </summary>
    public List<ProductionRunSupplyModel> GetNextProductionRunSupplies()
        => [.. ProductionRunSupplies.Where(s => s.IsNext).OrderBy(s => s.SortOrder)];

    /// <summary>
    /// Supplies without a production system are dropped by OfType. Duplicates are collapsed by Id,
    /// keeping the first.
    /// </summary>
    public List<EggProductionSystem> GetAllEggProductionSystems()
        => [.. ProductionRunSupplies
            .Select(s => s.EggProductionSystem)
            .OfType<EggProductionSystem>()
            .DistinctBy(e => e.Id)];

    /// <summary>Supplies feeding any zone of the partitions.</summary>
    public List<ProductionRunSupplyModel> SuppliesInScope(List<EggGraderPartition> partitions)
    {
        // Collects the zone ids of all the partitions. Supplies of any status are included when
        // they feed one of those zones.
        var zoneIds = partitions.SelectMany(p => p.ZoneIds).ToHashSet();
        return [.. ProductionRunSupplies.Where(s => s.ZoneIds.Any(zoneIds.Contains))];
    }

    /// <summary>Active batches fed by supplies of the partitions.</summary>
    public List<ProductionBatchModel> GetCurrentBatchGroupingsForScope(List<EggGraderPartition> partitions)
    {
        // A batch matches when any of its supply links points to a supply in scope.
        var supplyIds = SuppliesInScope(partitions).Select(s => s.Id).ToHashSet();
        return [.. ActiveProductionBatches.Where(b => b.ProductionRunSupplyBatches.Any(l => supplyIds.Contains(l.ProductionRunSupplyId)))];
    }

    /// <summary>
    /// The first match in ActiveProductionBatches order, or null when there is none.
    /// </summary>
    public ProductionBatchModel? GetCurrentBatchForScope(List<EggGraderPartition> partitions)
        => GetCurrentBatchGroupingsForScope(partitions).FirstOrDefault();

    /// <summary>
    /// Goes from zones to partitions to batches. A zone outside every partition contributes
    /// nothing, so the result can be empty.
    /// </summary>
    public List<ProductionBatchModel> GetActiveProductionBatchesForZones(List<string> zoneIds)
        => GetCurrentBatchGroupingsForScope(GetPartitionsForZones(zoneIds));

    /// <summary>Production systems of the supplies queued as next in the partitions.</summary>
    public List<EggProductionSystem> GetNextEggProductionSystemsForScope(List<EggGraderPartition> partitions)
        => [.. SuppliesInScope(partitions)
            .Where(s => s.IsNext)
            .Select(s => s.EggProductionSystem)
            .OfType<EggProductionSystem>()
            .DistinctBy(e => e.Id)];

    /// <summary>
    /// Keeps supplies whose status code is "waiting" and sorts them by IsNext, with false before
    /// true, then by SortOrder. Example: A (not next, 2), B (next, 1) and C (not next, 5) come out
    /// A, C, B.
    /// </summary>
    private static IEnumerable<ProductionRunSupplyModel> Waiting(IEnumerable<ProductionRunSupplyModel> supplies)
        => supplies
            .Where(s => s.ProductionRunSupplyStatus?.Code == "waiting")
            .OrderBy(s => s.IsNext)
            .ThenBy(s => s.SortOrder);

    /// <summary>The waiting supply to activate next: current group before the next group, by sort order.</summary>
    public ProductionRunSupplyModel? GetFirstWaitingSupply() => Waiting(ProductionRunSupplies).FirstOrDefault();

    /// <summary>
    /// Same order, limited to supplies feeding the partitions' zones.
    /// </summary>
    public ProductionRunSupplyModel? GetFirstWaitingSupplyForScope(List<EggGraderPartition> partitions)
        => Waiting(SuppliesInScope(partitions)).FirstOrDefault();

    #endregion

    /// <summary>
    /// Builds one record per lane of each active product that has a current batch, ordered by lane.
    /// </summary>
    public List<LaneOutputDto> GetLaneOutputs()
    {
        if (ActiveProductionBatches.Count == 0)
        {
            // With no active batch nothing is produced, even when products are active.
            return [];
        }

        var laneOutputs = new List<LaneOutputDto>();
        foreach (var prp in ActiveProductionRunProducts)
        {
            var prodBatch = prp.CurrentProductionBatch;
            if (prodBatch is null)
            {
                // Products not yet tied to a current batch produce no lane outputs.
                continue;
            }

            foreach (var lane in prp.Lanes)
            {
                // Eggs per unit times the units per package. Example: FreshEggQuantity 6 with
                // packaging Quantity 10 gives 60; without packaging it stays 6. Every lane of a
                // product gets the same value.
                var quant = (decimal)prp.BOM.FreshEggQuantity;
                if (prp.ProductPackaging != null)
                {
                    quant *= prp.ProductPackaging.Quantity;
                }

                // PackingCenterLocation, the product's BOM, Product, its EggGrade and
                // BestBeforeDate must all be set, since none is checked and a null BestBeforeDate
                // throws at .Value. The GTIN comes from the packaging when there is one, otherwise
                // from the product.
                laneOutputs.Add(new LaneOutputDto
                {
                    Lane = lane,
                    PackingCenterCode = PackingCenterLocation.PackingCentreCode,
                    PackingCenterName = PackingCenterLocation.Name,
                    ProductName = prp.Product.Name,
                    Quantity = quant,
                    EggGrade = prp.Product.EggGrade.Name,
                    EggSize = ProductUtil.GetEggSizeCode(prp.Product),
                    EggSizeDescription = ProductUtil.GetEggSizeDescription(prp.Product),
                    LotCode = prodBatch.BatchCode,
                    TradeLotCode = prodBatch.TradeLotCode,
                    PackingDate = Date,
                    BestBeforeDate = prp.BestBeforeDate!.Value,
                    Gtin = prp.ProductPackaging == null ? prp.Product.GTIN : prp.ProductPackaging.GTIN
                });
            }
        }

        // OrderBy is stable, so records on the same lane keep the product order they were added
        // in.
        return laneOutputs.OrderBy(lo => lo.Lane).ToList();
    }
}
