using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>
/// Link between a run supply and a production batch, with the dirty and cracked eggs counted for it.
/// </summary>
public class ProductionRunSupplyBatchModel : BaseEntityModel<ProductionRunSupplyBatch>
{
    public ProductionRunSupplyBatchModel(ProductionRunSupplyBatch productionRunSupplyBatch, ProductionRunSupplyModel productionRunSupplyModel) : base(productionRunSupplyBatch)
    {
        ProductionRunSupply = productionRunSupplyModel;
    }

    public ProductionRunSupplyModel ProductionRunSupply { get; private set; }

    /// <summary>The run's batch model this link points at (null while the batch is not loaded).</summary>
    public ProductionBatchModel? ProductionBatch =>
        ProductionRunSupply.ProductionRun.ProductionBatches.FirstOrDefault(b => b.Id == ProductionBatchId);

    public Guid? Id => _entity.Id;

    public Guid? ProductionRunSupplyId
    {
        get => _entity.ProductionRunSupplyId;
        set => SetProperty(_entity.ProductionRunSupplyId, value, _entity, (u, n) => u.ProductionRunSupplyId = n);
    }

    public Guid? ProductionBatchId
    {
        get => _entity.ProductionBatchId;
        set
        {
            SetProperty(_entity.ProductionBatchId, value, _entity, (u, n) => u.ProductionBatchId = n);
            OnPropertyChanged(nameof(ProductionBatch));
        }
    }

    public decimal DirtyQuantity
    {
        get => _entity.DirtyQuantity;
        set => SetProperty(_entity.DirtyQuantity, value, _entity, (u, n) => u.DirtyQuantity = n);
    }

    public decimal CrackedQuantity
    {
        get => _entity.CrackedQuantity;
        set => SetProperty(_entity.CrackedQuantity, value, _entity, (u, n) => u.CrackedQuantity = n);
    }
}
