/*
 * Gathers product helpers: three include-path lists, two formatters that turn a product's egg-size
 * mappings into a code or a weight range, and a low-stock report. The report fetches active
 * products that have minimum stock, asks the inventory service for stock levels of just those
 * product ids, totals the levels per product and location, then pairs every positive per-location
 * minimum with its total and keeps the pairs flagged as below minimum. The formatters read
 * ProductEggSizeMappings and each mapping's EggSize, which EditIncludes and ProductionRunIncludes
 * load and MinimalIncludes does not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Shared.Common.Util
{
   public static class ProductUtil
   {
      /// <summary>
      /// Paths for editing a product: each child collection with its referenced entities, including
      /// suppliers, per-location stock settings with their location, handling unit types, and each
      /// BOM line's product and unit.
      /// </summary>
      public static string[] EditIncludes =>
      [
         nameof(Product.BOMs),
         $"{nameof(Product.BOMs)}.{nameof(BOM.Lines)}",
         $"{nameof(Product.BOMs)}.{nameof(BOM.Lines)}.{nameof(BOMLine.Product)}",         
         $"{nameof(Product.BOMs)}.{nameof(BOM.Lines)}.{nameof(BOMLine.UOM)}",
         nameof(Product.DefaultPurchaseUOM),
         nameof(Product.DefaultSalesUOM),
         nameof(Product.PackSpecProducts),
         $"{nameof(Product.PackSpecProducts)}.{nameof(PackSpecProduct.PackSpec)}",
         $"{nameof(Product.PackSpecProducts)}.{nameof(PackSpecProduct.QuantityUOM)}",
         $"{nameof(Product.PackSpecProducts)}.{nameof(PackSpecProduct.TotalQuantityUOM)}",
         nameof(Product.ProductEggSizeMappings),
         $"{nameof(Product.ProductEggSizeMappings)}.{nameof(ProductEggSizeMapping.EggSize)}",
         nameof(Product.ProductHandlingUnitTypeMappings),
         $"{nameof(Product.ProductHandlingUnitTypeMappings)}.{nameof(ProductHandlingUnitTypeMapping.HandlingUnitType)}",
         $"{nameof(Product.ProductHandlingUnitTypeMappings)}.{nameof(ProductHandlingUnitTypeMapping.UOM)}",
         nameof(Product.ProductLocationStockSettings),
         $"{nameof(Product.ProductLocationStockSettings)}.{nameof(ProductLocationStockSetting.Location)}",
         nameof(Product.ProductPackagings),
         $"{nameof(Product.ProductPackagings)}.{nameof(ProductPackaging.UOM)}",
         $"{nameof(Product.ProductPackagings)}.{nameof(ProductPackaging.ProductPackagingLines)}",
         $"{nameof(Product.ProductPackagings)}.{nameof(ProductPackaging.ProductPackagingLines)}.{nameof(ProductPackagingLine.Product)}",
         $"{nameof(Product.ProductPackagings)}.{nameof(ProductPackaging.ProductPackagingLines)}.{nameof(ProductPackagingLine.UOM)}",
         nameof(Product.ProductSuppliers),
         $"{nameof(Product.ProductSuppliers)}.{nameof(ProductSupplier.Supplier)}",
         nameof(Product.ProductType),
         $"{nameof(Product.ProductType)}.{nameof(ProductType.LotType)}",
         nameof(Product.ProductUoms),
         $"{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
         $"{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}.{nameof(UOM.BaseUom)}",
         nameof(Product.UOM)
      ];

      /// <summary>
      /// A lighter set of lookups and units: ProductPackagings are loaded without their lines, and
      /// there are no BOMs, egg-size mappings, suppliers or stock settings. It is the only list
      /// here with PackagingMaterialType.
      /// </summary>
      public static string[] MinimalIncludes =>
      [         
         nameof(Product.DefaultPurchaseUOM),
         nameof(Product.DefaultSalesUOM),
         nameof(Product.EggDefect),
         nameof(Product.EggProductionSystem),
         nameof(Product.PackagingMaterialType),         
         nameof(Product.ProductPackagings),         
         nameof(Product.ProductType),
         $"{nameof(Product.ProductType)}.{nameof(ProductType.LotType)}",
         nameof(Product.ProductUoms),
         $"{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
         $"{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}.{nameof(UOM.BaseUom)}",
         nameof(Product.StockTrackingType),
         nameof(Product.UOM)
      ];

      /// <summary>
      /// Goes one level deeper than EditIncludes: each BOM line product and packaging line product
      /// also brings its ProductType, StockTrackingType and UOM. Adds EggGrade, EggDefect and
      /// EggProductionSystem, but drops suppliers, stock settings and handling unit types.
      /// </summary>
      public static string[] ProductionRunIncludes =>
      [
         nameof(Product.BOMs),
         $"{nameof(Product.BOMs)}.{nameof(BOM.Lines)}",
         $"{nameof(Product.BOMs)}.{nameof(BOM.Lines)}.{nameof(BOMLine.Product)}",
         $"{nameof(Product.BOMs)}.{nameof(BOM.Lines)}.{nameof(BOMLine.Product)}.{nameof(Product.ProductType)}",
         $"{nameof(Product.BOMs)}.{nameof(BOM.Lines)}.{nameof(BOMLine.Product)}.{nameof(Product.StockTrackingType)}",
         $"{nameof(Product.BOMs)}.{nameof(BOM.Lines)}.{nameof(BOMLine.Product)}.{nameof(Product.UOM)}",
         nameof(Product.DefaultPurchaseUOM),
         nameof(Product.DefaultSalesUOM),
         nameof(Product.EggDefect),
         nameof(Product.EggProductionSystem),
         nameof(Product.EggGrade),
         nameof(Product.ProductEggSizeMappings),
         $"{nameof(Product.ProductEggSizeMappings)}.{nameof(ProductEggSizeMapping.EggSize)}",
         nameof(Product.ProductPackagings),
         $"{nameof(Product.ProductPackagings)}.{nameof(ProductPackaging.ProductPackagingLines)}",
         $"{nameof(Product.ProductPackagings)}.{nameof(ProductPackaging.ProductPackagingLines)}.{nameof(ProductPackagingLine.Product)}",
         $"{nameof(Product.ProductPackagings)}.{nameof(ProductPackaging.ProductPackagingLines)}.{nameof(ProductPackagingLine.Product)}.{nameof(Product.ProductType)}",
         $"{nameof(Product.ProductPackagings)}.{nameof(ProductPackaging.ProductPackagingLines)}.{nameof(ProductPackagingLine.Product)}.{nameof(Product.StockTrackingType)}",
         $"{nameof(Product.ProductPackagings)}.{nameof(ProductPackaging.ProductPackagingLines)}.{nameof(ProductPackagingLine.Product)}.{nameof(Product.UOM)}",
         nameof(Product.ProductType),
         $"{nameof(Product.ProductType)}.{nameof(ProductType.LotType)}",
         nameof(Product.ProductUoms),
         $"{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
         $"{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}.{nameof(UOM.BaseUom)}",
         nameof(Product.StockTrackingType),
         nameof(Product.UOM)
      ];


      /// <summary>
      /// Joins the mapped sizes' codes with "/" in mapping order, so codes A and B give "A/B" and
      /// no mappings give an empty string.
      /// </summary>
      public static string GetEggSizeCode(Product product)
      {
         List<EggSize> sizes = product.ProductEggSizeMappings.Select(x => x.EggSize).ToList();
         return string.Join("/", sizes.Select(x => x.Code));
      }

      public static string GetEggSizeDescription(Product product)
      {
         List<EggSize> sizes = product.ProductEggSizeMappings.Select(x => x.EggSize).ToList();

         // With exactly one size, its own name is returned instead of a range.
         if (sizes.Count == 1)
            return sizes.First().Name;

         // The range runs from the smallest lower bound to the largest upper bound across all
         // sizes.
         var min = sizes.Min(x => x.MinWeight);
         var max = sizes.Max(x => x.MaxWeight);

         // A null maximum means no upper bound was found, so only the lower bound is written.
         if (max == null)
            return $">= {min:F0}g";

         // F0 rounds to whole grams: sizes spanning 53 to 63 and 63 to 73 give ">= 53g e < 73g".
         return $">= {min:F0}g e < {max:F0}g";
      }

      /// <summary>
      /// Returns one entry per product and location whose minimum stock is above zero and whose
      /// result reports IsBelowMinimum.
      /// </summary>
      public static async Task<List<ProductLocationLowStockBalance>> GetProductsWithLowStock(IInventoryService inventoryService, IProductService productService, string[] includes)
      {
         ProductFilter productFilter = new()
         {
            IsActive = true,
            HasMinimumStock = true
         };

         // The caller's paths (none when null) come first, then the stock settings, their location
         // and the product unit that the pairing step below reads.
         string[] productIncludes =
         [
            ..(includes ?? []),
            nameof(Product.ProductLocationStockSettings),
            $"{nameof(Product.ProductLocationStockSettings)}.{nameof(ProductLocationStockSetting.Location)}",
            nameof(Product.UOM)
         ];

         // Distinct keeps the first occurrence of each path in order, so a path the caller already
         // passes is not sent twice.
         productIncludes = [.. productIncludes.Distinct()];

         List<Product> products = await productService.GetAllAsync(filter: productFilter, includes: productIncludes);

         // Products without an id cannot be matched to stock, so they are left out of the
         // inventory query.
         List<Guid> productIds = [.. products.Where(p => p.Id.HasValue).Select(p => p.Id.Value)];

         InventoryFilter inventoryFilter = new()
         {
            ProductIds = productIds
         };

         // Levels lacking a product or location id are dropped here, which lets the grouping below
         // use the ids with the null-forgiving operator.
         List<StockLevel> stockLevels =
         [
            ..(await inventoryService.GetStockLevelsAsync(filter: inventoryFilter))
               .Where(sl => sl.Product.Id.HasValue && sl.Location.Id.HasValue)
         ];

         // Levels sharing a product and location merge into one balance whose Quantity and
         // Available are sums, e.g. levels of 3 and 4 give 7.
         List<ProductWarehouseBalance> balances =
         [
            ..stockLevels
               .GroupBy(sl => new { ProductId = sl.Product.Id!.Value, LocationId = sl.Location.Id!.Value })
               .Select(g =>
               {
                  StockLevel first = g.First();

                  // Product and location come from the group's first level; the product's own unit
                  // wins, and the level's unit is only a fallback.
                  return new ProductWarehouseBalance
                  {
                     Product = first.Product,
                     Location = first.Location,
                     UOM = first.Product.UOM ?? first.UOM,
                     Quantity = g.Sum(sl => sl.Quantity),
                     Available = g.Sum(sl => sl.Available)
                  };
               })
         ];

         // Grouping makes each product-location key unique, so ToDictionary never meets a
         // duplicate key.
         Dictionary<(Guid ProductId, Guid LocationId), ProductWarehouseBalance> balancesByProductLocation =
            balances.ToDictionary(
               x => (x.Product.Id!.Value, x.Location.Id!.Value),
               x => x);

         // Starts from the settings rather than from stock, so a location with a positive minimum
         // but no stock rows still yields an entry.
         return
         [
            .. products
               .Where(product => product.Id.HasValue && product.ProductLocationStockSettings is not null)
               .SelectMany(product =>
                  product.ProductLocationStockSettings
                     .Where(setting => setting.LocationId.HasValue && setting.MinimumStock > 0)
                     .Select(setting =>
                     {
                        // With no balance, the location comes from the setting and both quantities
                        // are zero, e.g. a minimum of 10 with no stock gives QuantityOnHand 0 and
                        // MinimumQuantity 10.
                        balancesByProductLocation.TryGetValue((product.Id!.Value, setting.LocationId!.Value), out ProductWarehouseBalance? balance);

                        return new ProductLocationLowStockBalance
                        {
                           Product = product,
                           Location = balance?.Location ?? setting.Location,
                           UOM = product.UOM ?? balance?.UOM,
                           QuantityOnHand = balance?.Quantity ?? 0,
                           AvailableQuantity = balance?.Available ?? 0,
                           MinimumQuantity = setting.MinimumStock
                        };
                     }))
               .Where(x => x.IsBelowMinimum)
         ];
      }


   }

}
