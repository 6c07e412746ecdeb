using Shared.Common.Entities;

namespace Shared.Common.Util;

/// <summary>
/// What the egg producer site detail loads with a site.
/// </summary>
public static partial class EggProducerSiteUtil
{
    public static string[] EditIncludes =>
    [
        nameof(EggProducerSite.EggProductionSystem),
        nameof(EggProducerSite.Supplier),
        nameof(EggProducerSite.Locations)
    ];
}
