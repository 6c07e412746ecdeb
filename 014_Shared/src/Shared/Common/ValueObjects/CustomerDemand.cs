/*
 * Quantity demanded by a customer; the customer id may be absent.
 */
namespace Shared.Common.ValueObjects;

public sealed class CustomerDemand
{
    public Guid? CustomerId { get; init; }

    public required string CustomerName { get; init; }
    public required decimal Quantity { get; init; }
}
