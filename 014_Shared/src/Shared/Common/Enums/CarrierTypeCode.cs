/*
 * Tells whether a carrier is internal (0) or external (1).
 */
namespace Shared.Common.Enums;

public enum CarrierTypeCode
{
    Internal,
    External
}
