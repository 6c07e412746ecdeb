/*
 * Holds the single list of paths loaded with a production run: its origin, destination and packing
 * center locations, its status, the egg grader with equipment consumables, grader type, laying
 * houses and location, and its batches, products and supplies. Each product reached through a BOM
 * line, a packaging line, a consumable or a run product is requested together with its type, stock
 * tracking type, unit and product units.
 */
using Shared.Common.Entities;

namespace Shared.Common.Util
{
   /// <summary>
   /// Every product-unit path goes down to BaseUom except
   /// ProductionRunProducts.BOM.Lines.Product.ProductUoms.UOM, which stops at the unit.
   /// </summary>
   public static class ProductionRunUtil
   {
      /// <summary>
      /// Only the top-level entries use nameof; the dotted paths are string literals, so renaming a
      /// navigation property means editing them by hand. The batch entries repeat
      /// ProductionBatchUtil.Includes, covering the navigation that IsComplete checks. Run products
      /// load their BOM, packaging and next packaging, the product's own BOMs, packagings, egg
      /// grade and egg-size mappings with sizes, their batches with boxes and their production
      /// state. Supplies load lot, producer site with production system, supplier, pavillion,
      /// status and batches.
      /// </summary>
      public static string[] Includes =>
      [
         nameof(ProductionRun.DestinationLocation),
         nameof(ProductionRun.EggGrader),
         "EggGrader.EggGraderEquipments",
         "EggGrader.EggGraderEquipments.EggGraderEquipmentConsumables",
         "EggGrader.EggGraderEquipments.EggGraderEquipmentConsumables.Product",
         "EggGrader.EggGraderEquipments.EggGraderEquipmentConsumables.Product.ProductType",
         "EggGrader.EggGraderEquipments.EggGraderEquipmentConsumables.Product.ProductUoms",
         "EggGrader.EggGraderEquipments.EggGraderEquipmentConsumables.Product.ProductUoms.UOM",
         "EggGrader.EggGraderEquipments.EggGraderEquipmentConsumables.Product.ProductUoms.UOM.BaseUom",
         "EggGrader.EggGraderEquipments.EggGraderEquipmentConsumables.Product.StockTrackingType",
         "EggGrader.EggGraderEquipments.EggGraderEquipmentConsumables.Product.UOM",
         "EggGrader.EggGraderEquipments.EggGraderEquipmentConsumables.UOM",
         "EggGrader.EggGraderType",
         "EggGrader.LayingHouses",
         "EggGrader.PackingCenterLocation",

         nameof(ProductionRun.OriginLocation),
         nameof(ProductionRun.PackingCenterLocation),
         nameof(ProductionRun.ProductionBatches),
         "ProductionBatches.EggProductionSystem",
         "ProductionBatches.PackingCenterLocation",
         "ProductionBatches.Series",
         nameof(ProductionRun.ProductionRunStatus),
         nameof(ProductionRun.ProductionRunProducts),
         "ProductionRunProducts.BOM",
         "ProductionRunProducts.BOM.Lines",
         "ProductionRunProducts.BOM.Lines.Product",
         "ProductionRunProducts.BOM.Lines.Product.ProductType",
         "ProductionRunProducts.BOM.Lines.Product.StockTrackingType",
         "ProductionRunProducts.BOM.Lines.Product.ProductUoms",
         "ProductionRunProducts.BOM.Lines.Product.ProductUoms.UOM",
         "ProductionRunProducts.BOM.Lines.Product.UOM",
         "ProductionRunProducts.NextProductPackaging",
         "ProductionRunProducts.NextProductPackaging.ProductPackagingLines",
         "ProductionRunProducts.NextProductPackaging.ProductPackagingLines.Product",
         "ProductionRunProducts.NextProductPackaging.ProductPackagingLines.Product.ProductType",
         "ProductionRunProducts.NextProductPackaging.ProductPackagingLines.Product.StockTrackingType",
         "ProductionRunProducts.NextProductPackaging.ProductPackagingLines.Product.ProductUoms",
         "ProductionRunProducts.NextProductPackaging.ProductPackagingLines.Product.ProductUoms.UOM",
         "ProductionRunProducts.NextProductPackaging.ProductPackagingLines.Product.ProductUoms.UOM.BaseUom",
         "ProductionRunProducts.NextProductPackaging.ProductPackagingLines.Product.UOM",
         "ProductionRunProducts.Product.BOMs",
         "ProductionRunProducts.Product.BOMs.Lines",
         "ProductionRunProducts.Product.BOMs.Lines.Product",
         "ProductionRunProducts.Product.BOMs.Lines.Product.ProductType",
         "ProductionRunProducts.Product.BOMs.Lines.Product.StockTrackingType",
         "ProductionRunProducts.Product.BOMs.Lines.Product.ProductUoms",
         "ProductionRunProducts.Product.BOMs.Lines.Product.ProductUoms.UOM",
         "ProductionRunProducts.Product.BOMs.Lines.Product.ProductUoms.UOM.BaseUom",
         "ProductionRunProducts.Product.BOMs.Lines.Product.UOM",
         "ProductionRunProducts.Product.EggGrade",
         "ProductionRunProducts.Product.ProductEggSizeMappings",
         "ProductionRunProducts.Product.ProductEggSizeMappings.EggSize",
         "ProductionRunProducts.Product.ProductPackagings",
         "ProductionRunProducts.Product.ProductPackagings.ProductPackagingLines",
         "ProductionRunProducts.Product.ProductPackagings.ProductPackagingLines.Product",
         "ProductionRunProducts.Product.ProductPackagings.ProductPackagingLines.Product.ProductType",
         "ProductionRunProducts.Product.ProductPackagings.ProductPackagingLines.Product.StockTrackingType",
         "ProductionRunProducts.Product.ProductPackagings.ProductPackagingLines.Product.ProductUoms",
         "ProductionRunProducts.Product.ProductPackagings.ProductPackagingLines.Product.ProductUoms.UOM",
         "ProductionRunProducts.Product.ProductPackagings.ProductPackagingLines.Product.ProductUoms.UOM.BaseUom",
         "ProductionRunProducts.Product.ProductPackagings.ProductPackagingLines.Product.UOM",
         "ProductionRunProducts.Product.ProductType",
         "ProductionRunProducts.Product.ProductUoms",
         "ProductionRunProducts.Product.ProductUoms.UOM",
         "ProductionRunProducts.Product.ProductUoms.UOM.BaseUom",
         "ProductionRunProducts.Product.StockTrackingType",
         "ProductionRunProducts.Product.UOM",
         "ProductionRunProducts.ProductPackaging",
         "ProductionRunProducts.ProductPackaging.ProductPackagingLines",
         "ProductionRunProducts.ProductPackaging.ProductPackagingLines.Product",
         "ProductionRunProducts.ProductPackaging.ProductPackagingLines.Product.ProductType",
         "ProductionRunProducts.ProductPackaging.ProductPackagingLines.Product.StockTrackingType",
         "ProductionRunProducts.ProductPackaging.ProductPackagingLines.Product.ProductUoms",
         "ProductionRunProducts.ProductPackaging.ProductPackagingLines.Product.ProductUoms.UOM",
         "ProductionRunProducts.ProductPackaging.ProductPackagingLines.Product.ProductUoms.UOM.BaseUom",
         "ProductionRunProducts.ProductPackaging.ProductPackagingLines.Product.UOM",
         "ProductionRunProducts.ProductionRunProductBatches",
         "ProductionRunProducts.ProductionRunProductBatches.ProductionRunBoxes",
         "ProductionRunProducts.ProductionState",
         nameof(ProductionRun.ProductionRunSupplies),
         "ProductionRunSupplies.Lot",
         "ProductionRunSupplies.EggProducerSite",
         "ProductionRunSupplies.EggProducerSite.EggProductionSystem",
         "ProductionRunSupplies.Supplier",
         "ProductionRunSupplies.Pavillion",
         "ProductionRunSupplies.ProductionRunSupplyStatus",
         "ProductionRunSupplies.ProductionRunSupplyBatches"
      ];
   }
}
