/*
 * Wraps a ProductHandlingUnitTypeMapping entity, which ties a product to a handling unit type with
 * a quantity in a given unit. Reads go straight to the entity and writes go onto it through
 * SetProperty callbacks. The three ids have private setters and are set only from the Product,
 * HandlingUnitType and UOM setters, so outside code changes a link by assigning the object, never
 * the bare id.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductHandlingUnitTypeMappingModel : BaseEntityModel<ProductHandlingUnitTypeMapping, ProductHandlingUnitTypeMappingModel>, IFactory<ProductHandlingUnitTypeMapping, ProductHandlingUnitTypeMappingModel>
{
    /// <summary>
    /// Wraps a new, empty entity for a mapping that has not been stored yet.
    /// </summary>
    public ProductHandlingUnitTypeMappingModel() : this(new ProductHandlingUnitTypeMapping())
    {
    }

    public ProductHandlingUnitTypeMappingModel(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping) : base(productHandlingUnitTypeMapping)
    {
    }

    public static ProductHandlingUnitTypeMappingModel New(ProductHandlingUnitTypeMapping e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? ProductId
    {
        get => _entity.ProductId;
        private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n);
    }

    public Guid? HandlingUnitTypeId
    {
        get => _entity.HandlingUnitTypeId;
        private set => SetProperty(_entity.HandlingUnitTypeId, value, _entity, (u, n) => u.HandlingUnitTypeId = n);
    }

    public decimal Quantity
    {
        get => _entity.Quantity;
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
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
            // Writes the navigation first, then copies its Id, so assigning null leaves both the
            // object and ProductId null.
            SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
            ProductId = value?.Id;
        }
    }

    public HandlingUnitType? HandlingUnitType
    {
        get => _entity.HandlingUnitType;
        set
        {
            SetProperty(_entity.HandlingUnitType, value, _entity, (u, n) => u.HandlingUnitType = n);
            HandlingUnitTypeId = value?.Id;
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
