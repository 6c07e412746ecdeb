/*
 * Wraps a production-run product entity in an observable model for data binding. Every property
 * reads from and writes to the wrapped entity through SetProperty, so edits land on the entity and
 * raise change notifications. Setting a related object also sets its matching Id, and setting the
 * state raises the flags that depend on its code. Lane numbers are kept in an observable
 * collection, and each change to it is written back into LanesStr. A subscription to the parent
 * run's active batches and active products keeps the current-batch properties fresh.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DynamicData;
using DynamicData.Binding;
using Shared.Common.Entities;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reactive;
using System.Reactive.Linq;

namespace Shared.Common.Models;

public partial class
    ProductionRunProductModel : BaseEntityModel<ProductionRunProduct>
{
    /// <summary>
    /// State codes for which IsActive is true. "ready" is not in this set, although it is in the
    /// startable set.
    /// </summary>
    private static readonly HashSet<string> ActiveProductionStates =
        new HashSet<string>{ "draft", "pending", "paused", "inProgress" };

    /// <summary>
    /// State codes for which CanStart can be true, provided at least one lane is assigned.
    /// "inProgress" is not in this set, so a running product cannot be started again.
    /// </summary>
    private static readonly HashSet<string> StartableProductionStates =
        new HashSet<string>{ "draft", "pending", "paused", "ready" };

    /// <summary>
    /// "inProgress" is the only state code in which CanPause is true.
    /// </summary>
    private static readonly HashSet<string> PausableProductionStates =
        new HashSet<string>{ "inProgress" };

    /// <summary>
    /// State codes for which CanFinish is true. "inProgress" is not in this set, so a running
    /// product cannot be finished directly.
    /// </summary>
    private static readonly HashSet<string> FinishableProductionStates =
        new HashSet<string>{ "draft", "pending", "stopped", "paused", "ready" };
    
    /// <summary>
    /// The CommunityToolkit source generator turns this field into a public HasReplenishments
    /// property that raises change notifications.
    /// </summary>
    [ObservableProperty]
    private bool _hasReplenishments;

    /// <summary>
    /// Set only by the constructor. CurrentProductionRunProductBatch and EggGraderLanes use it to
    /// read the parent run's batches and lane definitions.
    /// </summary>
    public ProductionRunModel ProductionRun { get; private set; }

    /// <summary>
    /// Holds one batch model for each batch entity of this product, each created with this model as
    /// its parent.
    /// </summary>
    public ObservableCollection<ProductionRunProductBatchModel>
        ProductionRunProductBatches { get; } =
        new ObservableCollection<ProductionRunProductBatchModel>();

    public ObservableCollection<int> Lanes { get; } =
        new ObservableCollection<int>();

    public ProductionRunProductModel( ProductionRunProduct productionRunProduct, ProductionRunModel productionRunModel ) :
        base(productionRunProduct)
    {
        ProductionRun = productionRunModel;
        // Replaces a null batch list with an empty one, so the sync below always receives a list.
        productionRunProduct.ProductionRunProductBatches ??= new List<ProductionRunProductBatch>();
        SyncCollection( productionRunProduct.ProductionRunProductBatches, ProductionRunProductBatches,
            e => new ProductionRunProductBatchModel(e, this) );

        // The lane list is parsed once here, and LanesStr is then rebuilt from the parsed numbers.
        // Afterwards the stored string matches exactly what Lanes holds.
        var intList = DelimitedListUtil.ParseCommaSeparatedInts(productionRunProduct.LanesStr, true, true);
        LanesStr = string.Join( ',', intList );
        Lanes.Clear();
        foreach ( var i in intList )
        {
            Lanes.Add( i );
        }
        // The handler is attached only after the initial fill, so loading the lanes does not
        // trigger it or raise notifications.
        Lanes.CollectionChanged += Lanes_CollectionChanged;

        // Re-raises the current-batch properties whenever the run's active batches or active
        // products change, a product's IsActive flips, or any of their batch lists or batch
        // ProductionRunProductId values change. Both properties are computed from run-wide state, so this model's own
        // setters never raise them. The subscription is added to _disposables so it ends with the
        // model.
        _disposables.Add(
            ProductionRun.ActiveProductionBatches.ToObservableChangeSet().Select( _ => Unit.Default )
                .Merge( ProductionRun.ActiveProductionRunProducts.ToObservableChangeSet()
                    .AutoRefresh( b => b.IsActive )
                    .MergeMany( b => b.ProductionRunProductBatches.ToObservableChangeSet()
                        .AutoRefresh( l => l.ProductionRunProductId ) )
                    .Select( _ => Unit.Default ) )
                .Subscribe( _ =>
                {
                    OnPropertyChanged( nameof(CurrentProductionRunProductBatch) );
                    OnPropertyChanged( nameof(CurrentProductionBatch) );
                } )
        );
    }

    private void Lanes_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // The string is rebuilt from a de-duplicated, sorted copy, while Lanes itself keeps its
        // own order and any duplicates. For example, if Lanes holds 5, 2, 5, LanesStr becomes
        // "2,5".
        var lanesList = Lanes.Distinct().OrderBy(z => z).ToList();
        LanesStr = string.Join( ',', lanesList );
        OnPropertyChanged( nameof(LanesStrGrouped) );
        OnPropertyChanged( nameof(CanStart) );
        // Raising EggGraderLanes also raises IsManual and then IsEggGrader, through the
        // OnPropertyChanged override below.
        OnPropertyChanged( nameof(EggGraderLanes) );
    }

    public Guid? Id => _entity.Id;

    public Guid? ProductionRunId
    {
        get => _entity.ProductionRunId;
        // The setter is private; ProductionRunId is never assigned anywhere in this model.
        private set
            => SetProperty( _entity.ProductionRunId, value,
                _entity,
                (u, n) => u.ProductionRunId = n );
    }
    public int MobaId
    {
        get => _entity.MobaId;
        set
            => SetProperty( _entity.MobaId, value,
                _entity,
                (u, n) => u.MobaId = n );
    }
    public DateTime? StartDate
    {
        get => _entity.StartDate;
        set
            => SetProperty( _entity.StartDate, value,
                _entity,
                (u, n) => u.StartDate = n );
    }

    public Guid? ProductionOrderDocumentId
    {
        get => _entity.ProductionOrderDocumentId;
        private set
            => SetProperty( _entity.ProductionOrderDocumentId,
                value,
                _entity,
                (u, n) => u.ProductionOrderDocumentId = n );
    }
    public Guid? ProductId
    {
        get => _entity.ProductId;
        private set
            => SetProperty( _entity.ProductId,
                value,
                _entity,
                (u, n) => u.ProductId = n );
    }
    public Guid? BOMId
    {
        get => _entity.BOMId;
        private set
            => SetProperty( _entity.BOMId,
                value,
                _entity,
                (u, n) => u.BOMId = n );
    }
    public Guid? ProductPackagingId
    {
        get => _entity.ProductPackagingId;
        private set
            => SetProperty( _entity.ProductPackagingId,
                value,
                _entity,
                (u, n) => u.ProductPackagingId = n );
    }

    public Guid? NextProductPackagingId
    {
        get => _entity.NextProductPackagingId;
        private set
            => SetProperty( _entity.NextProductPackagingId,
                value,
                _entity,
                (u, n) => u.NextProductPackagingId = n );
    }
    
    public decimal PlannedQuantity
    {
        get => _entity.PlannedQuantity;
        set
            => SetProperty( _entity.PlannedQuantity,
                value,
                _entity,
                (u, n) => u.PlannedQuantity = n );
    }

    public decimal ReportedQuantity
    {
        get => _entity.ReportedQuantity;
        set
            => SetProperty( _entity.ReportedQuantity,
                value,
                _entity,
                (u, n) => u.ReportedQuantity = n );
    }

    public decimal Quantity
    {
        get => _entity.Quantity;
        set
        {
            // Raises QuantityEggs and QuantityBoxes after the write, because both are calculated
            // from Quantity.
            SetProperty( _entity.Quantity,
                value,
                _entity,
                (u, n) => u.Quantity = n );
            OnPropertyChanged(nameof(QuantityEggs));
            OnPropertyChanged(nameof(QuantityBoxes));
        }
    }

    public DateTime? BestBeforeDate
    {
        get => _entity.BestBeforeDate;
        set
            => SetProperty( _entity.BestBeforeDate,
                value,
                _entity,
                (u, n) => u.BestBeforeDate = n );
    }

    public string LanesStr
    {
        get => _entity.LanesStr;
        private set
            => SetProperty( _entity.LanesStr,
                value,
                _entity,
                (u, n) => u.LanesStr = n );
    }
    public Guid? ProductionStateId
    {
        get => _entity.ProductionStateId;
        private set
        {
            // The private setter is called only from the ProductionState setter. It also raises
            // StateSortOrder, which is read straight from the entity and not stored in this model.
            SetProperty( _entity.ProductionStateId,
                value,
                _entity,
                (u, n) => u.ProductionStateId = n );
            OnPropertyChanged(nameof(StateSortOrder));
        }
    }

    public Document? ProductionOrderDocument
    {
        get => _entity.ProductionOrderDocument;
        set
        {
            SetProperty( _entity.ProductionOrderDocument,
                value,
                _entity,
                (u, n) => u.ProductionOrderDocument = n );
            // Keeps the foreign key in step with the object. Assigning null also clears the Id.
            ProductionOrderDocumentId = value?.Id;
        }
    }

    public Product? Product
    {
        get => _entity.Product;
        set
        {
            SetProperty( _entity.Product,
                value,
                _entity,
                (u, n) => u.Product = n );
            ProductId = value?.Id;
        }
    }
    
    public BOM? BOM
    {
        get => _entity.BOM;
        set
        {
            SetProperty( _entity.BOM,
                value,
                _entity,
                (u, n) => u.BOM = n );
            BOMId = value?.Id;
        }
    }
    
    public ProductPackaging? ProductPackaging
    {
        get => _entity.ProductPackaging;
        set
        {
            SetProperty( _entity.ProductPackaging,
                value,
                _entity,
                (u, n) => u.ProductPackaging = n );
            ProductPackagingId = value?.Id;
        }
    }

    public ProductPackaging? NextProductPackaging
    {
        get => _entity.NextProductPackaging;
        set
        {
            SetProperty( _entity.NextProductPackaging,
                value,
                _entity,
                (u, n) => u.NextProductPackaging = n );
            NextProductPackagingId = value?.Id;
        }
    }
    public ProductionState? ProductionState
    {
        get => _entity.ProductionState;
        set
        {
            SetProperty( _entity.ProductionState,
                value,
                _entity,
                (u, n) => u.ProductionState = n );
            // Sets the Id, which also raises StateSortOrder, and then raises each flag that is
            // calculated from the state code.
            ProductionStateId = value?.Id;
            OnPropertyChanged( nameof(IsNotDraft) );
            OnPropertyChanged( nameof(IsActive) );
            OnPropertyChanged( nameof(CanStart) );
            OnPropertyChanged( nameof(CanPause) );
            OnPropertyChanged( nameof(CanFinish) );
        }
    }

    public ProductionBatchModel? CurrentProductionBatch =>
        CurrentProductionRunProductBatch?.ProductionBatch;


    /// <summary>
    /// Flattens the batch links of all the run's active batches and returns the first link whose
    /// ProductionRunProductId equals this Id. Returns null when no active batch includes this
    /// product. The value is recalculated on every read.
    /// </summary>
    public ProductionRunProductBatchModel? CurrentProductionRunProductBatch =>
        ProductionRun.ActiveProductionBatches.SelectMany( x => x.ProductionRunProductBatches )
            .Where( x => x.ProductionRunProductId == Id ).FirstOrDefault();

    /// <summary>
    /// Calculated on every read by asking the run to map the current lane numbers to lane objects.
    /// </summary>
    public List<EggGraderLane> EggGraderLanes =>
        ProductionRun.GetLanesFromLaneNums(Lanes.ToList());

    /// <summary>
    /// True when at least one assigned lane is manual. With no lanes, IsManual is false and
    /// IsEggGrader is therefore true.
    /// </summary>
    public bool IsManual => EggGraderLanes.Any( l => l.IsManual );
    public bool IsEggGrader => !IsManual;

    public int StateSortOrder => _entity.StateSortOrder;

    public string LanesStrGrouped => IntRangeUtil.ToGroupedRangeString(Lanes);

    /// <summary>
    /// A null state counts as draft here, so IsNotDraft is false until a state is set.
    /// </summary>
    public bool IsNotDraft => ProductionState != null && ProductionState.Code != "draft";
    public bool IsActive => ProductionState != null && ActiveProductionStates.Contains(ProductionState.Code);
    /// <summary>
    /// The lane check is why Lanes_CollectionChanged raises CanStart as well as the lane
    /// properties.
    /// </summary>
    public bool CanStart => Lanes.Count > 0 && ProductionState != null && StartableProductionStates.Contains(ProductionState.Code);
    public bool CanPause => ProductionState != null && PausableProductionStates.Contains(ProductionState.Code);
    public bool CanFinish => ProductionState != null && FinishableProductionStates.Contains(ProductionState.Code);

    /// <summary>
    /// Chains the notifications for dependent properties. The base call runs first, so listeners
    /// see EggGraderLanes before IsManual, and IsManual before IsEggGrader.
    /// </summary>
    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        switch (e.PropertyName)
        {
            case nameof(EggGraderLanes):
                OnPropertyChanged( nameof(IsManual) );
                break;
            case nameof(IsManual):
                OnPropertyChanged( nameof(IsEggGrader) );
                break;
        }
    }

    /// <summary>
    /// Converts a packaging count into eggs. For example, with Quantity 10 and packaging Quantity
    /// 30, the result is 300; with no packaging, it is 10.
    /// </summary>
    public decimal QuantityEggs => Quantity * (ProductPackaging == null ? 1 : ProductPackaging.Quantity);
    /// <summary>
    /// Equals Quantity when packaging is set and 0 when it is not. For example, Quantity 10 gives
    /// 10 boxes with packaging and 0 boxes without.
    /// </summary>
    public decimal QuantityBoxes => Quantity * (ProductPackaging != null ? 1 : 0);
    public bool HasPackaging => ProductPackaging != null;
}
