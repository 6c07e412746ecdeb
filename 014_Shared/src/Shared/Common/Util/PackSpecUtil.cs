/*
 * Lists the navigation paths loaded with a pack spec for editing: its levels with each material's
 * product, separator product and units, its operation types, and its products with their product
 * and total-quantity unit.
 */
using Shared.Common.Entities;

namespace Shared.Common.Util
{
   public static class PackSpecUtil
   {
      /// <summary>
      /// Built with nameof, so renaming a property updates or breaks these paths at compile time;
      /// each read builds a new array.
      /// </summary>
      public static string[] EditIncludes => new[]
      {
         nameof(PackSpec.PackSpecLevels),
         $"{nameof(PackSpec.PackSpecLevels)}.{nameof(PackSpecLevel.PackSpecMaterials)}.{nameof(PackSpecMaterial.Product)}",
         $"{nameof(PackSpec.PackSpecLevels)}.{nameof(PackSpecLevel.PackSpecMaterials)}.{nameof(PackSpecMaterial.UOM)}",
         $"{nameof(PackSpec.PackSpecLevels)}.{nameof(PackSpecLevel.PackSpecMaterials)}.{nameof(PackSpecMaterial.SeparatorProduct)}",
         $"{nameof(PackSpec.PackSpecLevels)}.{nameof(PackSpecLevel.PackSpecMaterials)}.{nameof(PackSpecMaterial.SeparatorUOM)}",
         nameof(PackSpec.PackSpecOperationTypes),
         nameof(PackSpec.PackSpecProducts),
         $"{nameof(PackSpec.PackSpecProducts)}.{nameof(PackSpecProduct.Product)}",
         $"{nameof(PackSpec.PackSpecProducts)}.{nameof(PackSpecProduct.TotalQuantityUOM)}"
      };


   }

}
