/*
 * Wraps a ProductLocationStockSetting entity so its fields can be read and edited as properties,
 * with each write passed through SetProperty to the wrapped entity. ProductId and LocationId
 * cannot be set from outside; they change only when Product or Location is assigned, which keeps
 * each ID in step with its navigation object.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductLocationStockSettingModel : BaseEntityModel<ProductLocationStockSetting>
{
    /// <summary>
    /// Builds the model around a new, empty entity so a setting can be created before any record
    /// exists.
    /// </summary>
    public ProductLocationStockSettingModel() : this(new ProductLocationStockSetting()) { }
    public ProductLocationStockSettingModel(ProductLocationStockSetting productLocationStockSetting) : base(productLocationStockSetting) { }

    #region entity properties

    /// <summary>
    /// Read-only here because the ID comes from the entity and is never changed through this model.
    /// </summary>
    public Guid? Id
    {
        get => _entity.Id;
    }

    public Guid? ProductId
    {
        get => _entity.ProductId;
        private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n);
    }

    public Guid? LocationId
    {
        get => _entity.LocationId;
        private set => SetProperty(_entity.LocationId, value, _entity, (u, n) => u.LocationId = n);
    }

    public decimal MinimumStock
    {
        get => _entity.MinimumStock;
        set => SetProperty(_entity.MinimumStock, value, _entity, (u, n) => u.MinimumStock = n);
    }

    public Product? Product
    {
        get => _entity.Product;
        set
        {
            // Assigning null clears both the navigation object and its ID.
            SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
            // Update related ID property
            ProductId = value?.Id;
        }
    }

    public Location? Location
    {
        get => _entity.Location;
        set
        {
            SetProperty(_entity.Location, value, _entity, (u, n) => u.Location = n);
            // Update related ID property
            LocationId = value?.Id;
        }
    }

    #endregion

    #region value object properties

    #endregion

    #region virtual properties and methods

    #endregion
}
