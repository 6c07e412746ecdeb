/*
 * Three collection handling unit states, numbered 0 to 2: awaiting transport, in transport,
 * received.
 */
namespace Shared.Common.Enums;

public enum CollectionHandlingUnitStateCode
{
    AwaitingTransport,
    InTransport,
    Received
}
