/*
 * Holds the production date and egg producer code for a trade lot.
 */
namespace Shared.Common.ValueObjects;

public sealed class TradeLotContext
{
    public DateTime ProductionDate { get; init; }
    public string EggProducerCode { get; init; }
}
