using Shared.Common.Entities;

namespace Shared.Common.Util;

/// <summary>
/// EditIncludes builds a new array on every read, so a caller's changes never leak to other
/// callers.
/// </summary>
public static class LocationUtil
{
    /// <summary>
    /// Shared Include list for EditRow and similar. Keep BE/FE query parity by editing this only.
    /// </summary>
    public static string[] EditIncludes => [ nameof(Location.EggProducerSite) ];
}
