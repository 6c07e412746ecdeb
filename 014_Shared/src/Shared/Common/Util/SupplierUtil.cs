using Shared.Common.Entities;

namespace Shared.Common.Util;

/// <summary>
/// What the supplier detail loads with a supplier.
/// </summary>
public static partial class SupplierUtil
{
    public static string[] EditIncludes =>
    [
        nameof(Supplier.Country),
        nameof(Supplier.EggProducerSites),
        $"{nameof(Supplier.EggProducerSites)}.{nameof(EggProducerSite.EggProductionSystem)}",
        nameof(Supplier.SupplierProductTypes)
    ];
}
