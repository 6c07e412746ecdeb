using Shared.Common.Entities;
using System;
using System.ComponentModel.DataAnnotations;

namespace Shared.Common.Models
{
    /// <summary>
    /// Represents the relationship between a product and a supplier within the model layer.
    /// Inherits from <see cref="BaseEntityModel{TEntity, TModel}"/> to provide entity-specific property mapping and validation.
    /// </summary>
    public class ProductSupplierModel : BaseEntityModel<ProductSupplier, ProductSupplierModel>, IFactory<ProductSupplier, ProductSupplierModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductSupplierModel"/> class.
        /// </summary>
        public ProductSupplierModel() : this(new ProductSupplier())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductSupplierModel"/> class with the specified product supplier.
        /// </summary>
        /// <param name="productSupplier">The product supplier entity to be used.</param>
        public ProductSupplierModel(ProductSupplier productSupplier) : base(productSupplier)
        {
        }

        /// <summary>
        /// Creates a new <see cref="ProductSupplierModel"/> instance from the specified <see cref="ProductSupplier"/> entity.
        /// </summary>
        /// <param name="e">The product supplier entity.</param>
        /// <returns>A new instance of the <see cref="ProductSupplierModel"/>.</returns>
        public static ProductSupplierModel New(ProductSupplier e)
        {
            return new ProductSupplierModel(e);
        }

        /// <summary>
        /// Gets the unique identifier for the product supplier relationship.
        /// This property is mapped directly from the underlying <see cref="ProductSupplier"/> entity.
        /// </summary>
        public Guid? Id => _entity.Id;

        #region Domain Properties Mapped from ProductSupplier Entity

        /// <summary>
        /// Identifier of the associated product.
        /// </summary>
        public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }

        /// <summary>
        /// Identifier of the associated supplier.
        /// </summary>
        public Guid? SupplierId { get => _entity.SupplierId; private set => SetProperty(_entity.SupplierId, value, _entity, (u, n) => u.SupplierId = n); }

        /// <summary>
        /// Supplier-specific reference for the product.
        /// </summary>
        public string? SupplierReference { get => _entity.SupplierReference; set => SetProperty(_entity.SupplierReference, value, _entity, (u, n) => u.SupplierReference = n); }

        /// <summary>
        /// Global Trade Item Number (GTIN) for the product from the supplier, if available.
        /// </summary>
        public string? GTIN { get => _entity.GTIN; set => SetProperty(_entity.GTIN, value, _entity, (u, n) => u.GTIN = n); }

        /// <summary>
        /// Navigation property to the associated <see cref="Shared.Common.Entities.Product"/>.
        /// Setting this will also update <see cref="ProductId"/>.
        /// </summary>
        public Shared.Common.Entities.Product? Product { get => _entity.Product; set { SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n); ProductId = value?.Id; } }

        /// <summary>
        /// Navigation property to the associated <see cref="Supplier"/>.
        /// Setting this will also update <see cref="SupplierId"/>.
        /// </summary>
        public Supplier? Supplier { get => _entity.Supplier; set { SetProperty(_entity.Supplier, value, _entity, (u, n) => u.Supplier = n); SupplierId = value?.Id; } }

        #endregion
    }
}
