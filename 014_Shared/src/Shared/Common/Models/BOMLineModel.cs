/*
 * Wraps a BOMLine entity as an observable model. Each setter writes the entity through
 * BaseEntityModel.SetProperty, so a real change raises PropertyChanged and marks the line changed.
 * When the line sits in a BOMModel's Lines, that change also marks the owning BOM changed.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class BOMLineModel : BaseEntityModel<BOMLine, BOMLineModel>, IFactory<BOMLine, BOMLineModel>
{
    public BOMLineModel() : this(new BOMLine())
    {
    }

    public BOMLineModel(BOMLine bOMLine) : base(bOMLine)
    {
    }

    public static BOMLineModel New(BOMLine e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? BOMId
    {
        get => _entity.BOMId;
        set => SetProperty(_entity.BOMId, value, _entity, (u, n) => u.BOMId = n);
    }

    public int LineNumber
    {
        get => _entity.LineNumber;
        set => SetProperty(_entity.LineNumber, value, _entity, (u, n) => u.LineNumber = n);
    }

    public Guid? ProductId
    {
        get => _entity.ProductId;
        // Private: from outside, the product id changes only through Product, so the id and the
        // navigation can't be set apart.
        private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n);
    }

    public decimal ProductQuantity
    {
        get => _entity.ProductQuantity;
        set => SetProperty(_entity.ProductQuantity, value, _entity, (u, n) => u.ProductQuantity = n);
    }

    public Guid? UOMId
    {
        get => _entity.UOMId;
        private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n);
    }

    public Product? Product
    {
        get => _entity.Product;
        set
        {
            SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
            // This runs after the navigation is written, so PropertyChanged for Product fires
            // while ProductId still holds the old id. A Product with a null Id leaves ProductId
            // null.
            ProductId = value?.Id;
        }
    }

    public UOM? UOM
    {
        get => _entity.UOM;
        set
        {
            SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n);
            UOMId = value?.Id;
        }
    }
}
