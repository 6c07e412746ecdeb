using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

/// <summary>
/// How much of an order was ordered and how much of it is fulfilled.
/// </summary>
public class FulfillmentSummary
{
    public FulfillmentStateCode FulfillmentStateCode { get; set; }
    public decimal OrderedQuantity { get; set; }
    public decimal FulfilledQuantity { get; set; }

    public FulfillmentState FulfillmentState => FulfillmentState.FromCode(FulfillmentStateCode);
}
