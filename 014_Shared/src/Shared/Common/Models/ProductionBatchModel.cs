/*
 * Wraps a ProductionBatch together with the run model that owns it, and derives the batch's
 * product and supply links by scanning that run's collections on every read instead of keeping its
 * own lists. On top of the stored fields it answers whether the batch is still open, whether it
 * has recorded output, whether its trade lot code may still change, and whether a given supply's
 * eggs need a new batch. Foreign-key ids follow the navigation objects assigned to them.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>
/// A production batch of a run. Its product and supply links are the run's
/// ProductionRunProductBatch / ProductionRunSupplyBatch models that point at this batch.
/// </summary>
public class ProductionBatchModel : BaseEntityModel<ProductionBatch>
{
    /// <summary>
    /// Unlike the factory-based models, this one must be given its run model, since the link
    /// queries below reach through it.
    /// </summary>
    public ProductionBatchModel(ProductionBatch productionBatch, ProductionRunModel productionRunModel) : base(productionBatch)
    {
        ProductionRunModel = productionRunModel;
    }

    public ProductionRunModel ProductionRunModel { get; private set; }

    /// <summary>
    /// Links are matched by ProductionBatchId against this batch's Id, so the result reflects the
    /// run's current collections each time it is enumerated; while Id is null, links whose
    /// ProductionBatchId is also null match.
    /// </summary>
    public IEnumerable<ProductionRunProductBatchModel> ProductionRunProductBatches =>
        ProductionRunModel.ProductionRunProducts
            .SelectMany(p => p.ProductionRunProductBatches)
            .Where(l => l.ProductionBatchId == Id);

    public IEnumerable<ProductionRunSupplyBatchModel> ProductionRunSupplyBatches =>
        ProductionRunModel.ProductionRunSupplies
            .SelectMany(s => s.ProductionRunSupplyBatches)
            .Where(l => l.ProductionBatchId == Id);

    /// <summary>A batch is active until it has an end time.</summary>
    public bool IsActive => EndDateTime == null;

    /// <summary>
    /// Only positive quantities count: a link with Quantity 0 and ReportedQuantity 0 has no output,
    /// and negative values never count.
    /// </summary>
    public bool HasAnyProductionRunProductBatchWithOutput =>
        ProductionRunProductBatches.Any(l => l.Quantity > 0 || l.ReportedQuantity > 0);

    /// <summary>The trade lot code can change until a box of the batch has been labelled or confirmed.</summary>
    public bool CanChangeTradeLotCode =>
        !ProductionRunProductBatches.SelectMany(b => b.ProductionRunBoxes).Any(box => box.IsLabeled || box.IsConfirmed);

    /// <summary>
    /// Same test for supply links, counting dirty or cracked eggs above zero.
    /// </summary>
    public bool HasAnyProductionRunSupplyBatchWithOutput =>
        ProductionRunSupplyBatches.Any(l => l.DirtyQuantity > 0 || l.CrackedQuantity > 0);

    /// <summary>
    /// Activating <paramref name="productionRunSupply"/> needs a new batch when the supply's eggs
    /// differ from this batch's: another production system, producer or lay date.
    /// </summary>
    public bool MustStartNewBatchFor(ProductionRunSupplyModel? productionRunSupply)
    {
        // A missing supply never asks for a new batch.
        if (productionRunSupply == null)
        {
            return false;
        }

        // Each part treats two nulls as equal: system ids compare as nullable Guids, a null
        // producer code and a null site code both become empty strings, and lay dates compare by
        // day only. Example: a supply laid at 06:00 and a batch lay date of 18:00 on the same day
        // match, while a null lay date against any set date differs. Producer codes are compared
        // with ordinal, case-sensitive string equality.
        return productionRunSupply.EggProductionSystem?.Id != EggProductionSystemId
               || (productionRunSupply.EggProducerSite?.Code ?? string.Empty) != (EggProducerCode ?? string.Empty)
               || productionRunSupply.LayDate?.Date != LayDate?.Date;
    }

    public Guid? Id => _entity.Id;

    public Guid? SeriesId
    {
        get => _entity.SeriesId;
        private set => SetProperty(_entity.SeriesId, value, _entity, (u, n) => u.SeriesId = n);
    }

    public Guid? ProductionRunId
    {
        get => _entity.ProductionRunId;
        private set => SetProperty(_entity.ProductionRunId, value, _entity, (u, n) => u.ProductionRunId = n);
    }

    public DateTime ProductionDate
    {
        get => _entity.ProductionDate;
        set => SetProperty(_entity.ProductionDate, value, _entity, (u, n) => u.ProductionDate = n);
    }

    public long LotSequenceNumber
    {
        get => _entity.LotSequenceNumber;
        set => SetProperty(_entity.LotSequenceNumber, value, _entity, (u, n) => u.LotSequenceNumber = n);
    }

    public string BatchCode
    {
        get => _entity.BatchCode;
        set => SetProperty(_entity.BatchCode, value, _entity, (u, n) => u.BatchCode = n);
    }

    public string TradeLotCode
    {
        get => _entity.TradeLotCode;
        set => SetProperty(_entity.TradeLotCode, value, _entity, (u, n) => u.TradeLotCode = n);
    }

    public DateTime StartDateTime
    {
        get => _entity.StartDateTime;
        set => SetProperty(_entity.StartDateTime, value, _entity, (u, n) => u.StartDateTime = n);
    }

    public DateTime? EndDateTime
    {
        get => _entity.EndDateTime;
        set
        {
            SetProperty(_entity.EndDateTime, value, _entity, (u, n) => u.EndDateTime = n);
            // IsActive is computed from EndDateTime and has no setter of its own, so its change is
            // raised here after the end time is written.
            OnPropertyChanged(nameof(IsActive));
        }
    }

    public Guid? PackingCenterLocationId
    {
        get => _entity.PackingCenterLocationId;
        private set => SetProperty(_entity.PackingCenterLocationId, value, _entity, (u, n) => u.PackingCenterLocationId = n);
    }

    /// <summary>
    /// EggProductionSystemId is what MustStartNewBatchFor compares against, and it changes only
    /// through the EggProductionSystem setter.
    /// </summary>
    public Guid? EggProductionSystemId
    {
        get => _entity.EggProductionSystemId;
        private set => SetProperty(_entity.EggProductionSystemId, value, _entity, (u, n) => u.EggProductionSystemId = n);
    }

    /// <summary>
    /// EggProducerCode is a plain string, not a navigation; MustStartNewBatchFor matches it against
    /// the supply's producer site code.
    /// </summary>
    public string EggProducerCode
    {
        get => _entity.EggProducerCode;
        set => SetProperty(_entity.EggProducerCode, value, _entity, (u, n) => u.EggProducerCode = n);
    }

    public DateTime? LayDate
    {
        get => _entity.LayDate;
        set => SetProperty(_entity.LayDate, value, _entity, (u, n) => u.LayDate = n);
    }

    public DateTime? BestBeforeDate
    {
        get => _entity.BestBeforeDate;
        set => SetProperty(_entity.BestBeforeDate, value, _entity, (u, n) => u.BestBeforeDate = n);
    }

    public bool FinishedGoodsConfirmed
    {
        get => _entity.FinishedGoodsConfirmed;
        set => SetProperty(_entity.FinishedGoodsConfirmed, value, _entity, (u, n) => u.FinishedGoodsConfirmed = n);
    }

    public bool ByproductsConfirmed
    {
        get => _entity.ByproductsConfirmed;
        set => SetProperty(_entity.ByproductsConfirmed, value, _entity, (u, n) => u.ByproductsConfirmed = n);
    }

    public bool WasteConfirmed
    {
        get => _entity.WasteConfirmed;
        set => SetProperty(_entity.WasteConfirmed, value, _entity, (u, n) => u.WasteConfirmed = n);
    }

    public bool IsAwaitingConfirmation
    {
        get => _entity.IsAwaitingConfirmation;
        set => SetProperty(_entity.IsAwaitingConfirmation, value, _entity, (u, n) => u.IsAwaitingConfirmation = n);
    }

    public Series Series
    {
        get => _entity.Series;
        set
        {
            SetProperty(_entity.Series, value, _entity, (u, n) => u.Series = n);
            // The navigation is written before its id, so the id reflects the object last
            // assigned, and null clears it.
            SeriesId = value?.Id;
        }
    }

    public ProductionRun ProductionRun
    {
        get => _entity.ProductionRun;
        set
        {
            SetProperty(_entity.ProductionRun, value, _entity, (u, n) => u.ProductionRun = n);
            ProductionRunId = value?.Id;
        }
    }

    public Location PackingCenterLocation
    {
        get => _entity.PackingCenterLocation;
        set
        {
            SetProperty(_entity.PackingCenterLocation, value, _entity, (u, n) => u.PackingCenterLocation = n);
            PackingCenterLocationId = value?.Id;
        }
    }

    public EggProductionSystem EggProductionSystem
    {
        get => _entity.EggProductionSystem;
        set
        {
            SetProperty(_entity.EggProductionSystem, value, _entity, (u, n) => u.EggProductionSystem = n);
            EggProductionSystemId = value?.Id;
        }
    }
}
