/*
 * Tells whether an egg producer is internal (0) or external (1).
 */
namespace Shared.Common.Enums;

public enum EggProducerTypeCode
{
    Internal,
    External
}
