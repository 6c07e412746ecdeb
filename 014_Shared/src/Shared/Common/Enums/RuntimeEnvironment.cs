/*
 * Environment the program runs in: Development (0) or Production (1).
 */
namespace Shared.Common.Enums;

public enum RuntimeEnvironment
{
    Development,
    Production
}
