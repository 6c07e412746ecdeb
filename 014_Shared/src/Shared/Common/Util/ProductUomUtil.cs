/*
 * Include paths that load a product unit's unit together with that unit's base unit.
 */
using Shared.Common.Entities;

namespace Shared.Common.Util
{
   public static class ProductUomUtil
   {
      public static string[] ProductIncludes =>
      [
         nameof(ProductUom.UOM),
         $"{nameof(ProductUom.UOM)}.{nameof(UOM.BaseUom)}"
      ];
   }
}
