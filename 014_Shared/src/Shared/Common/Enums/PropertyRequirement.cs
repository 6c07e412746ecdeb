/*
 * Whether a property is needed: none (0), optional (1) or required (2).
 */
namespace Shared.Common.Enums;

public enum PropertyRequirement
{
    None,
    Optional,
    Required
}
