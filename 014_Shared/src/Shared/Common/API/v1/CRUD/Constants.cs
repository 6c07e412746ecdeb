/*
 * Holds string names for four read requests; each value is its constant's name with the underscore
 * removed.
 */
namespace Shared.Common.API.v1.CRUD
{
    public class Constants
    {
        public const string Read_Product = "ReadProduct";

        public const string Read_PackagingMaterialAllocation = "ReadPackagingMaterialAllocation";
        public const string Read_PackagingMaterialStock = "ReadPackagingMaterialStock";
        public const string Read_UOM = "ReadUOM";
    }
}
