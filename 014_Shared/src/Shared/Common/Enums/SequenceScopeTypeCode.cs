/*
 * Scopes a sequence can belong to: Lot (0), Sscc (1) or Lpn (2).
 */
namespace Shared.Common.Enums;

public enum SequenceScopeTypeCode
{
    Lot,
    Sscc,
    Lpn
}
