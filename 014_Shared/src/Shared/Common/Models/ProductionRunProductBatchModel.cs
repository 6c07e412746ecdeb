/*
 * Wraps a ProductionRunProductBatch together with its run product model, mirrors its boxes into
 * box models that point back to this link, and resolves its batch by id from the owning run's
 * batch list on each read.
 */
using System.Collections.ObjectModel;
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>
/// Link between a run product and a production batch, with the quantity produced for it.
/// </summary>
public class ProductionRunProductBatchModel : BaseEntityModel<ProductionRunProductBatch>
{
    public ProductionRunProductBatchModel(ProductionRunProductBatch productionRunProductBatch, ProductionRunProductModel productionRunProductModel) : base(productionRunProductBatch)
    {
        ProductionRunProduct = productionRunProductModel;

        // A null box list on the entity is replaced with an empty one before syncing, which
        // changes the entity itself.
        productionRunProductBatch.ProductionRunBoxes ??= [];
        // Each box model is created with this link as its parent.
        SyncCollection(productionRunProductBatch.ProductionRunBoxes, ProductionRunBoxes,
            e => new ProductionRunBoxModel(e, this));
    }

    public ProductionRunProductModel ProductionRunProduct { get; private set; }

    public ObservableCollection<ProductionRunBoxModel> ProductionRunBoxes { get; } = [];

    /// <summary>The run's batch model this link points at (null while the batch is not loaded).</summary>
    public ProductionBatchModel? ProductionBatch =>
        ProductionRunProduct.ProductionRun.ProductionBatches.FirstOrDefault(b => b.Id == ProductionBatchId);

    public Guid? Id => _entity.Id;

    public Guid? ProductionRunProductId
    {
        get => _entity.ProductionRunProductId;
        set => SetProperty(_entity.ProductionRunProductId, value, _entity, (u, n) => u.ProductionRunProductId = n);
    }

    public Guid? ProductionBatchId
    {
        get => _entity.ProductionBatchId;
        set
        {
            SetProperty(_entity.ProductionBatchId, value, _entity, (u, n) => u.ProductionBatchId = n);
            // ProductionBatch is computed from ProductionBatchId, so its change is raised here to
            // make bindings re-run the lookup.
            OnPropertyChanged(nameof(ProductionBatch));
        }
    }

    public decimal Quantity
    {
        get => _entity.Quantity;
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
    }

    /// <summary>
    /// Both Quantity and ReportedQuantity above zero count as output in
    /// ProductionBatchModel.HasAnyProductionRunProductBatchWithOutput.
    /// </summary>
    public decimal ReportedQuantity
    {
        get => _entity.ReportedQuantity;
        set => SetProperty(_entity.ReportedQuantity, value, _entity, (u, n) => u.ReportedQuantity = n);
    }
}
