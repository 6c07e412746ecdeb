/*
 * Names the five kinds of application, numbered 0 to 4 in declared order.
 */
namespace Shared.Common.Enums;

public enum ApplicationType
{
    Backoffice,
    BarnEntry,
    PrintServer,
    Server,
    Client
}
