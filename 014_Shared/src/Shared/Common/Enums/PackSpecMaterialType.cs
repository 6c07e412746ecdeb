/*
 * Marks a pack specification material as main (0) or auxiliary (1).
 */
namespace Shared.Common.Enums;

public enum PackSpecMaterialType
{
    Main,
    Auxiliary
}
