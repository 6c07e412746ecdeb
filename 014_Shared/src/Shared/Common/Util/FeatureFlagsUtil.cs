/*
 * Holds a compile-time switch that keeps mixing HUs turned off.
 */
namespace Shared.Common.Util;

public static class FeatureFlagsUtil
{
    /// <summary>
    /// Being const, the value is compiled into each caller, so changing it means rebuilding them.
    /// </summary>
    public const bool AllowMixedHus = false;
}
