using Shared.Common.Entities;
using System;
using System.ComponentModel.DataAnnotations;

namespace Shared.Common.Models
{
    /// <summary>
    /// Represents a line item in a product packaging specification within the model layer.
    /// Inherits from <see cref="BaseEntityModel{TEntity, TModel}"/> to provide entity-specific property mapping and validation.
    /// </summary>
    public class ProductPackagingLineModel : BaseEntityModel<ProductPackagingLine, ProductPackagingLineModel>, IFactory<ProductPackagingLine, ProductPackagingLineModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductPackagingLineModel"/> class.
        /// </summary>
        public ProductPackagingLineModel() : this(new ProductPackagingLine())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductPackagingLineModel"/> class with the specified product packaging line.
        /// </summary>
        /// <param name="productPackagingLine">The product packaging line entity to be used.</param>
        public ProductPackagingLineModel(ProductPackagingLine productPackagingLine) : base(productPackagingLine)
        {
        }

        /// <summary>
        /// Creates a new <see cref="ProductPackagingLineModel"/> instance from the specified <see cref="ProductPackagingLine"/> entity.
        /// </summary>
        /// <param name="e">The product packaging line entity.</param>
        /// <returns>A new instance of the <see cref="ProductPackagingLineModel"/>.</returns>
        public static ProductPackagingLineModel New(ProductPackagingLine e)
        {
            return new ProductPackagingLineModel(e);
        }

        /// <summary>
        /// Gets the unique identifier for the product packaging line.
        /// This property is mapped directly from the underlying <see cref="ProductPackagingLine"/> entity.
        /// </summary>
        public Guid? Id => _entity.Id;

        #region Domain Properties Mapped from ProductPackagingLine Entity

        /// <summary>
        /// Identifier of the parent product packaging.
        /// </summary>
        public Guid? ProductPackagingId { get => _entity.ProductPackagingId; private set => SetProperty(_entity.ProductPackagingId, value, _entity, (u, n) => u.ProductPackagingId = n); }

        /// <summary>
        /// Line number within the product packaging specification.
        /// </summary>
        public int LineNumber { get => _entity.LineNumber; set => SetProperty(_entity.LineNumber, value, _entity, (u, n) => u.LineNumber = n); }

        /// <summary>
        /// Identifier of the product being packaged.
        /// </summary>
        public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }

        /// <summary>
        /// Quantity of the product being packaged.
        /// </summary>
        public decimal Quantity { get => _entity.Quantity; set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n); }

        /// <summary>
        /// Identifier of the Unit of Measure (UOM) applicable to the packaging.
        /// </summary>
        public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n); }

        /// <summary>
        /// Navigation property to the parent <see cref="ProductPackaging"/>.
        /// Setting this will also update <see cref="ProductPackagingId"/>.
        /// </summary>
        public ProductPackaging? ProductPackaging { get => _entity.ProductPackaging; set { SetProperty(_entity.ProductPackaging, value, _entity, (u, n) => u.ProductPackaging = n); ProductPackagingId = value?.Id; } }

        /// <summary>
        /// Navigation property to the associated <see cref="Shared.Common.Entities.Product"/>.
        /// Setting this will also update <see cref="ProductId"/> and <see cref="UOM"/>.
        /// </summary>
        public Shared.Common.Entities.Product? Product { get => _entity.Product; set { SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n); ProductId = value?.Id; UOM = value?.UOM; } }

        /// <summary>
        /// Navigation property to the associated UOM of the product.
        /// Setting this will also update <see cref="UOMId"/>.
        /// </summary>
        public UOM? UOM { get => _entity.UOM; set { SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n); UOMId = value?.Id; } }

        #endregion
    }
}
