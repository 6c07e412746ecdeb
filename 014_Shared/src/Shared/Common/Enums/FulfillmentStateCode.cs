namespace Shared.Common.Enums;

public enum FulfillmentStateCode
{
    NotShipped,
    Partial,
    Complete,

    // Names callers use: fully shipped, and anything short of it when no state is known.
    Fulfilled = Complete,
    NotFulfilled = NotShipped,
    PartiallyFulfilled = Partial
}
