/*
 * Pairs an order document with its fulfillment summary; both must be supplied when the object is
 * created.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
namespace Shared.Common.ValueObjects;

public sealed class CustomerOrderLineWithFulfillment
{

}

public sealed class CustomerOrderWithFulfillment 
{
    public required Document Order { get; init; }
    public required FulfillmentSummary FulfillmentSummary { get; init; }
}
