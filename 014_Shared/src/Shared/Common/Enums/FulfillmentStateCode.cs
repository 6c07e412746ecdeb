namespace Shared.Common.Enums;

public enum FulfillmentStateCode
{
    NotShipped,
    Partial,
    Complete
}
