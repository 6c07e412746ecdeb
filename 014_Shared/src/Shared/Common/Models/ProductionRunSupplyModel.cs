/*
 * Wraps a ProductionRunSupply entity inside a ProductionRunModel. The constructor builds child
 * batch models from the entity's batch links and loads the comma-separated ZonesStr into a sorted,
 * de-duplicated ZoneIds collection. It also subscribes to the run's active batches and supplies so
 * that the current batch properties are re-raised. Later edits to ZoneIds are written back to
 * ZonesStr. Zones, Tracks, TracksStr, ScopeGroupLabel and IsManual are recomputed through
 * ProductionRun on every read, so they depend on the run's zone data as well as on ZoneIds.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DynamicData;
using DynamicData.Binding;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;
using System.Collections.ObjectModel;
using System.Reactive;
using System.Reactive.Linq;

namespace Shared.Common.Models;

public class ProductionRunSupplyModel : BaseEntityModel<ProductionRunSupply>
{
    public ProductionRunSupplyModel(ProductionRunSupply productionRunSupply, ProductionRunModel productionRunModel) : base(productionRunSupply)
    {
        // Must be set before the subscription below, which reads the run's active batches and
        // supplies.
        ProductionRun = productionRunModel;

        // A null list is replaced with an empty one on the entity itself, so SyncCollection always
        // receives a list.
        productionRunSupply.ProductionRunSupplyBatches ??= [];
        SyncCollection(productionRunSupply.ProductionRunSupplyBatches, ProductionRunSupplyBatches,
            e => new ProductionRunSupplyBatchModel(e, this));

        // For example, " B, A,,B " splits and trims to B, A, B, then Distinct gives B, A and
        // OrderBy gives A, B.
        var zones = productionRunSupply.ZonesStr
            .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Distinct()
            .OrderBy(z => z)
            .ToList();

        ZoneIds.Clear();
        foreach (var zone in zones)
        {
            ZoneIds.Add(zone);
        }
        // The handler is attached only after the initial fill, so loading the entity does not
        // write ZonesStr back or raise IsManual.
        ZoneIds.CollectionChanged += ZoneIds_CollectionChanged;

        // subscribe to ProductionRunSupplyBatches, for CurrentProductionBatch and CurrentProductionRunSupplyBatch notifications
        _disposables.Add(ProductionRun.ActiveProductionBatches.ToObservableChangeSet().Select(_ => Unit.Default)
            .Merge(ProductionRun.ActiveProductionRunSupplies
            .ToObservableChangeSet()
            .AutoRefresh(b => b.IsActive)
            .MergeMany(b => b.ProductionRunSupplyBatches
                .ToObservableChangeSet()
                .AutoRefresh(l => l.ProductionRunSupplyId)
            )
            .Select(_ => Unit.Default))
            .Subscribe(_ =>
            {
                // Any change to the run's active batches, active supplies, their IsActive flag or
                // their batch links can change which batch belongs to this supply, so both properties are
                // re-raised without checking.
                OnPropertyChanged(nameof(CurrentProductionRunSupplyBatch));
                OnPropertyChanged(nameof(CurrentProductionBatch));
            }));
    }

    /// <summary>
    /// Set once in the constructor; every zone lookup and the current-batch search go through it.
    /// </summary>
    public ProductionRunModel ProductionRun { get; private set; }

    public ObservableCollection<ProductionRunSupplyBatchModel> ProductionRunSupplyBatches { get; set; } = [];

    /// <summary>
    /// Scope group label for display purposes.
    /// </summary>
    public string? ScopeGroupLabel => ProductionRun.GetScopeGroupLabelForZones(ZoneIds.ToList());

    /// <summary>
    /// A new list is built on each read from a copy of ZoneIds, and Tracks and TracksStr each
    /// trigger their own rebuild.
    /// </summary>
    public List<EggGraderZone> Zones => ProductionRun.GetZonesFromZoneIds(ZoneIds.ToList());
    /// <summary>
    /// Tracks are flattened in zone order, and a track that appears in two zones is listed twice.
    /// </summary>
    public List<int> Tracks => Zones.SelectMany(z => z.Tracks).ToList();

    /// <summary>
    /// Manual zones contribute their lanes prefixed with M, and other zones contribute their track
    /// numbers. For example, a manual zone with lanes 1 and 2 followed by a zone with tracks 3 and
    /// 4 gives "M1, M2, 3, 4".
    /// </summary>
    public string TracksStr => string.Join(", ", Zones.SelectMany(z => z.IsManual ? z.Lanes.Select(l => $"M{l}") : z.Tracks.Select(t => t.ToString())));

    public ObservableCollection<string> ZoneIds { get; } = [];

    /// <summary>
    /// Runs on every add, remove or clear. Because of Distinct and OrderBy, ZonesStr holds a sorted
    /// set: adding "A" to A, B leaves ZoneIds with two entries of A while ZonesStr stays "A,B".
    /// </summary>
    private void ZoneIds_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Persist as CSV in ZonesStr
        var ordered = ZoneIds.Distinct().OrderBy(z => z).ToList();
        ZonesStr = string.Join(',', ordered);
        // IsManual is derived from Zones, which are derived from ZoneIds, so it is raised after
        // each change.
        OnPropertyChanged(nameof(IsManual));
   }

    #region entity properties

    /// <summary>
    /// This ID is matched against ProductionRunSupplyId when the current supply batch is looked up.
    /// </summary>
    public Guid? Id
    {
        get => _entity.Id;
    }

    public Guid? ProductionRunId
    {
        get => _entity.ProductionRunId;
        private set => SetProperty(_entity.ProductionRunId, value, _entity, (u, n) => u.ProductionRunId = n);
    }

    public int MobaId
    {
        get => _entity.MobaId;
        set => SetProperty(_entity.MobaId, value, _entity, (u, n) => u.MobaId = n);
    }

    public DateTime? LayDate
    {
        get => _entity.LayDate;
        set
        {
            SetProperty(_entity.LayDate, value, _entity, (u, n) => u.LayDate = n);
            // Update related computed property
            OnPropertyChanged(nameof(BestBeforeDate));
        }
    }

    public InfeedTypeCode? InfeedTypeCode
    {
        get => _entity.InfeedTypeCode;
        set => SetProperty(_entity.InfeedTypeCode, value, _entity, (u, n) => u.InfeedTypeCode = n);
    }

    public Guid? PavillionId
    {
        get => _entity.PavillionId;
        private set => SetProperty(_entity.PavillionId, value, _entity, (u, n) => u.PavillionId = n);
    }

    public Guid? SupplierId
    {
        get => _entity.SupplierId;
        private set => SetProperty(_entity.SupplierId, value, _entity, (u, n) => u.SupplierId = n);
    }

    public Guid? LotId
    {
        get => _entity.LotId;
        private set => SetProperty(_entity.LotId, value, _entity, (u, n) => u.LotId = n);
    }

    public bool IsNext
    {
        get => _entity.IsNext;
        set
        {
            SetProperty(_entity.IsNext, value, _entity, (u, n) => u.IsNext = n);
            // Update related computed property
            OnPropertyChanged(nameof(IsActive));
        }
    }


    public int SortOrder
    {
        get => _entity.SortOrder;
        set => SetProperty(_entity.SortOrder, value, _entity, (u, n) => u.SortOrder = n);
    }

    public Guid? EggProducerSiteId
    {
        get => _entity.EggProducerSiteId;
        private set => SetProperty(_entity.EggProducerSiteId, value, _entity, (u, n) => u.EggProducerSiteId = n);
    }

    public string? ZonesStr
    {
        get => _entity.ZonesStr;
        private set => SetProperty(_entity.ZonesStr, value, _entity, (u, n) => u.ZonesStr = n);
    }

    public Guid? ProductionRunSupplyStatusId
    {
        get => _entity.ProductionRunSupplyStatusId;
        private set => SetProperty(_entity.ProductionRunSupplyStatusId, value, _entity, (u, n) => u.ProductionRunSupplyStatusId = n);
    }

    /// <summary>
    /// Assigning a location also rewrites PavillionId through its private setter, so the two stay
    /// paired.
    /// </summary>
    public Location? Pavillion
    {
        get => _entity.Pavillion;
        set
        {
            SetProperty(_entity.Pavillion, value, _entity, (u, n) => u.Pavillion = n);
            // Update related ID property
            PavillionId = value?.Id;
        }
    }

    public Supplier? Supplier
    {
        get => _entity.Supplier;
        set
        {
            SetProperty(_entity.Supplier, value, _entity, (u, n) => u.Supplier = n);
            // Update related ID property
            SupplierId = value?.Id;
        }
    }
    public EggProducerSite? EggProducerSite
    {
        get => _entity.EggProducerSite;
        set
        {
            SetProperty(_entity.EggProducerSite, value, _entity, (u, n) => u.EggProducerSite = n);
            // Update related ID property
            EggProducerSiteId = value?.Id;
        }
    }

    public ProductionRunSupplyStatus? ProductionRunSupplyStatus
    {
        get => _entity.ProductionRunSupplyStatus;
        set
        {
            SetProperty(_entity.ProductionRunSupplyStatus, value, _entity, (u, n) => u.ProductionRunSupplyStatus = n);
            // Update related ID property
            ProductionRunSupplyStatusId = value?.Id;
            // Update related computed property
            OnPropertyChanged(nameof(IsActive));
        }
    }

    #endregion

    #region value object properties

    public InfeedType? InfeedType
    {
        get => InfeedTypeCode is not null ? InfeedType.FromCode(InfeedTypeCode.Value) : null;
        // Shares the entity's InfeedTypeCode field with the InfeedTypeCode property; the getter
        // rebuilds the value object from that code on each read.
        set => SetProperty(_entity.InfeedTypeCode, value?.Code, _entity, (u, n) => u.InfeedTypeCode = n);
    }

    public EggOrigin? EggOrigin
    {
        // A new EggOrigin is built on each read, but only when a producer site is set; Pavillion
        // and Supplier inside it may still be null.
        get => EggProducerSite is not null ? new() { EggProducerSite = EggProducerSite, Location = Pavillion, Supplier = Supplier } : null;
        set
        {
            // Each assignment goes through the navigation setters, so the matching IDs are updated
            // too, and a null origin clears all three.
            EggProducerSite = value?.EggProducerSite;
            Pavillion = value?.Location;
            Supplier = value?.Supplier;
            OnPropertyChanged();
        }
    }

    #endregion

    #region virtual properties and methods

    /// <summary>
    /// Requires both conditions: a supply marked next is never active, and a missing status or any
    /// code other than exactly "active" gives false.
    /// </summary>
    public bool IsActive => !IsNext && ProductionRunSupplyStatus?.Code == "active";

    /// <summary>
    /// Searches this supply's own batch links for the first linked batch that is active. In
    /// contrast, the current-batch properties below search the run's active batches for a link back
    /// to this supply.
    /// </summary>
    public ProductionBatchModel? ActiveProductionBatch
    {
        get => ProductionRunSupplyBatches
            .Where(x => x.ProductionBatch != null)
            .Select(x => x.ProductionBatch)
            .FirstOrDefault(x => x!.IsActive);
    }

    // could return null
    public ProductionBatchModel? CurrentProductionBatch => CurrentProductionRunSupplyBatch?.ProductionBatch;

    // could return null
    public ProductionRunSupplyBatchModel? CurrentProductionRunSupplyBatch
        => ProductionRun.ActiveProductionBatches
            .SelectMany(x => x.ProductionRunSupplyBatches)
            .Where(x => x.ProductionRunSupplyId == Id)
            .FirstOrDefault();

    /// <summary>
    /// The lay date plus 28 days; a null lay date gives null.
    /// </summary>
    public DateTime? BestBeforeDate => LayDate?.AddDays(28);

    /// <summary>
    /// Null when no producer site is set.
    /// </summary>
    public EggProductionSystem? EggProductionSystem => EggProducerSite?.EggProductionSystem;

    // IsManual checks any zone being manual
    public bool IsManual => Zones.Any(z => z.IsManual);

    #endregion
}
