using System;
using Shared;

namespace Shared.Common.Entities;

using Shared.Identity;
using UOMs = UOM.Statics;
using Numerics = Shared.Numerics;

    public class Product
    {
        /// <summary>
        /// Creates a new product object.
        /// </summary>
        /// <param name="producttypeId">Int32 identifier of product type</param>
        public Product(Int32 id, Int32 producttypeId, decimal? packagingMaterialstockValue = default)
        {
            Id = id;
            ProductTypeId = producttypeId;
            PackagingMaterialStockValue = packagingMaterialstockValue;
        }

        /// <summary>
        /// A product can also use a specific unit of measure 'FABRICPRODINST'.
        /// </summary>
        public Int32?
            FabricProdInst { get; set; }

        /// <summary>
        /// Id of product
        /// </summary>
        public Int32
            Id { get; }

        /// <summary>
        /// A product can use a variable unit of measure which isn't the main unit of measure for that product. Example "g", "kg" can be used instead of 'm2' parent unit of measure.
        /// </summary>
        public StockUOM
            StockUOM { get; set; }

        /// <summary>
        /// Type of product. Predefined ProductTypes like 'Fabric', 'PackingMaterial', and additional ones.
        /// </summary>
        public Int32
            ProductTypeId { get; }

        /// <summary>
        /// System time when a product was created.
        /// </summary>
        public Object
            PackagingMaterialstockCreatedOn { get; set; }

        /// <summary>
        /// Packaging material stock value of product.
        /// </summary>
        public decimal? PackagingMaterialStockValue { get; set; } = null;

        public static class Parameterless
        {
            /// <summary>
            /// PRODUCT ASSET. Product Id
            /// </summary>
            public const int Id = 500001;

            /// <summary>
            /// PRODUCT INSTANCE ASSET.
            /// </summary>
            public static int? FabricProdInst = null;

            /// <summary>
            /// PRODUCT ASSET. Product System time on creation.
            /// </summary>
            public static DateTime PackagingMaterialstockCreatedOn = DateTime.Now;
            //
            // PRODUCT ASSETS. Product type and measure 
            public const int ProductTypeId = PackagingMaterialProdType.Id;

            public static readonly UOM.Key? StockUOM_ShortName = UOMs.ROLLCORR.ShortName;
        }

       public static readonly Product Parameterless_Default =
         new Product(Parameterless.Id,Parameterless.ProductTypeId,packagingMaterialstockValue : 0);



    }
