using Shared.Common.Entities;
using System;
using System.ComponentModel.DataAnnotations;

namespace Shared.Common.Models
{
    /// <summary>
    /// Represents the conversion rule between a specific unit and the product's base unit within the model layer.
    /// Inherits from <see cref="BaseEntityModel{TEntity, TModel}"/> to provide entity-specific property mapping and validation.
    /// </summary>
    public class ProductUomModel : BaseEntityModel<ProductUom, ProductUomModel>, IFactory<ProductUom, ProductUomModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductUomModel"/> class.
        /// </summary>
        public ProductUomModel() : this(new ProductUom())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductUomModel"/> class with the specified product UOM conversion.
        /// </summary>
        /// <param name="productUom">The product UOM entity to be used.</param>
        public ProductUomModel(ProductUom productUom) : base(productUom)
        {
        }

        /// <summary>
        /// Creates a new <see cref="ProductUomModel"/> instance from the specified <see cref="ProductUom"/> entity.
        /// </summary>
        /// <param name="e">The product UOM entity.</param>
        /// <returns>A new instance of the <see cref="ProductUomModel"/>.</returns>
        public static ProductUomModel New(ProductUom e)
        {
            return new ProductUomModel(e);
        }

        /// <summary>
        /// Gets the unique identifier for the product UOM conversion.
        /// This property is mapped directly from the underlying <see cref="ProductUom"/> entity.
        /// </summary>
        public Guid? Id => _entity.Id;

        #region Domain Properties Mapped from ProductUom Entity

        /// <summary>
        /// Identifier of the associated product.
        /// </summary>
        public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }

        /// <summary>
        /// Identifier of the associated Unit of Measure (UOM).
        /// </summary>
        public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n); }

        /// <summary>
        /// Multiplier used to convert from this unit to the product's base unit.
        /// </summary>
        public decimal ToBaseFactor { get => _entity.ToBaseFactor; set => SetProperty(_entity.ToBaseFactor, value, _entity, (u, n) => u.ToBaseFactor = n); }

        /// <summary>
        /// Indicates whether this conversion is valid to use during sales operations.
        /// </summary>
        public bool UseInSales { get => _entity.UseInSales; set => SetProperty(_entity.UseInSales, value, _entity, (u, n) => u.UseInSales = n); }

        /// <summary>
        /// Indicates whether this conversion is valid to use during purchase operations.
        /// </summary>
        public bool UseInPurchase { get => _entity.UseInPurchase; set => SetProperty(_entity.UseInPurchase, value, _entity, (u, n) => u.UseInPurchase = n); }

        /// <summary>
        /// Indicates whether the product is packaged automatically in this unit during packing operations.
        /// </summary>
        public bool AutoPack { get => _entity.AutoPack; set => SetProperty(_entity.AutoPack, value, _entity, (u, n) => u.AutoPack = n); }

        /// <summary>
        /// Navigation property to the associated <see cref="Shared.Common.Entities.Product"/>.
        /// Setting this will also update <see cref="ProductId"/> and <see cref="UOM"/>.
        /// </summary>
        public Shared.Common.Entities.Product? Product { get => _entity.Product; set { SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n); ProductId = value?.Id; UOM = value?.UOM; } }

        /// <summary>
        /// Navigation property to the associated <see cref="UOM"/>.
        /// Setting this will also update <see cref="UOMId"/>.
        /// </summary>
        public UOM? UOM { get => _entity.UOM; set { SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n); UOMId = value?.Id; } }

        #endregion
    }
}
