using Shared.Common.Entities;
using System;
using System.ComponentModel.DataAnnotations;

namespace Shared.Common.Models
{
    /// <summary>
    /// Represents a product packaging within the model layer.
    /// Inherits from <see cref="BaseEntityModel{TEntity, TModel}"/> to provide entity-specific property mapping and validation.
    /// </summary>
    public class ProductPackagingModel : BaseEntityModel<ProductPackaging, ProductPackagingModel>, IFactory<ProductPackaging, ProductPackagingModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductPackagingModel"/> class.
        /// </summary>
        public ProductPackagingModel() : this(new ProductPackaging())
        {

        }

        /// <summary>
        /// Gets the collection of product packaging lines associated with this packaging.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ProductPackagingLineModel> ProductPackagingLines { get; } = new System.Collections.ObjectModel.ObservableCollection<ProductPackagingLineModel>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductPackagingModel"/> class with the specified product packaging.
        /// </summary>
        /// <param name="productPackaging">The product packaging entity to be used.</param>
        public ProductPackagingModel(ProductPackaging productPackaging) : base(productPackaging)
        {
            productPackaging.ProductPackagingLines ??= [];
            SyncCollection(productPackaging.ProductPackagingLines, ProductPackagingLines);
        }

        /// <summary>
        /// Creates a new <see cref="ProductPackagingModel"/> instance from the specified <see cref="ProductPackaging"/> entity.
        /// </summary>
        /// <param name="e">The product packaging entity.</param>
        /// <returns>A new instance of the <see cref="ProductPackagingModel"/>.</returns>
        public static ProductPackagingModel New(ProductPackaging e)
        {
            return new ProductPackagingModel(e);
        }

        /// <summary>
        /// Gets the unique identifier for the product packaging.
        /// This property is mapped directly from the underlying <see cref="ProductPackaging"/> entity.
        /// </summary>
        public Guid? Id => _entity.Id;

        #region Domain Properties Mapped from ProductPackaging Entity

        /// <summary>
        /// Identifier of the product being packaged.
        /// </summary>
        public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }

        /// <summary>
        /// Identifier of the Unit of Measure (UOM) applicable to the packaging.
        /// </summary>
        public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n); }

        /// <summary>
        /// Name of the product packaging.
        /// </summary>
        public string? Name { get => _entity.Name; set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n); }

        /// <summary>
        /// Quantity of the product being packaged.
        /// </summary>
        public decimal Quantity { get => _entity.Quantity; set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n); }

        /// <summary>
        /// Global Trade Item Number (GTIN) of the packaged product, if applicable.
        /// </summary>
        public string? GTIN { get => _entity.GTIN; set => SetProperty(_entity.GTIN, value, _entity, (u, n) => u.GTIN = n); }

        /// <summary>
        /// Alternative reference identifier for the packaged product, if applicable.
        /// </summary>
        public string? AltReference { get => _entity.AltReference; set => SetProperty(_entity.AltReference, value, _entity, (u, n) => u.AltReference = n); }

        /// <summary>
        /// Navigation property to the associated <see cref="Shared.Common.Entities.Product"/>.
        /// Setting this will also update <see cref="ProductId"/>.
        /// </summary>
        public Shared.Common.Entities.Product? Product { get => _entity.Product; set { SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n); ProductId = value?.Id; } }

        /// <summary>
        /// Navigation property to the associated UOM of the product.
        /// Setting this will also update <see cref="UOMId"/>.
        /// </summary>
        public UOM? UOM { get => _entity.UOM; set { SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n); UOMId = value?.Id; } }

        #endregion
    }
}
