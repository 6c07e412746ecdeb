/*
 * Defines three fulfilment states of an order, each with an enum code and a Portuguese display
 * name. The constructor is private, so these are the only instances, and FromCode maps a code back
 * to one of them.
 */
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

/// <summary>
/// Fulfilment state of an order.
/// </summary>
public sealed record FulfillmentState
{
    public static readonly FulfillmentState NotShipped = new(FulfillmentStateCode.NotShipped, "Por Expedir");
    public static readonly FulfillmentState Partial = new(FulfillmentStateCode.Partial, "Parcialmente Expedida");
    public static readonly FulfillmentState Complete = new(FulfillmentStateCode.Complete, "Expedida");

    /// <summary>
    /// This list is declared after the three states because static initializers run in text order;
    /// placed earlier, it would hold nulls.
    /// </summary>
    private static readonly List<FulfillmentState> _all = [NotShipped, Partial, Complete];

    public FulfillmentStateCode Code { get; }
    public string Name { get; }

    private FulfillmentState(FulfillmentStateCode code, string name)
    {
        Code = code;
        Name = name;
    }

    /// <summary>
    /// Hands out the shared list rather than a copy, so changing it affects FromCode as well.
    /// </summary>
    public static List<FulfillmentState> List() => _all;

    /// <summary>
    /// Throws ArgumentException when no instance has the code; never returns null.
    /// </summary>
    public static FulfillmentState FromCode(FulfillmentStateCode code)
        => _all.FirstOrDefault(x => x.Code == code) ?? throw new ArgumentException($"Invalid code: {code}");

    public override string ToString() => Name;
}
