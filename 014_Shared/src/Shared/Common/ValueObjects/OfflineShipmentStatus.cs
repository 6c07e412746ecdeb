/*
 * Fixed set of offline shipment states: the private constructor means only the three static
 * instances exist, FromCode turns a stored OfflineShipmentStatusCode into one of them, and
 * ToString shows its display name.
 */
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

/// <summary>
/// State of an offline shipment.
/// </summary>
public sealed record OfflineShipmentStatus
{
    public static readonly OfflineShipmentStatus Canceled = new(OfflineShipmentStatusCode.Canceled, "Cancelada");
    public static readonly OfflineShipmentStatus Finished = new(OfflineShipmentStatusCode.Finished, "Terminada");
    public static readonly OfflineShipmentStatus Open = new(OfflineShipmentStatusCode.Open, "Aberta");

    /// <summary>
    /// Must stay below the three fields it lists, since static fields initialize in text order.
    /// </summary>
    private static readonly List<OfflineShipmentStatus> _all = [Canceled, Finished, Open];

    public OfflineShipmentStatusCode Code { get; }
    public string Name { get; }

    private OfflineShipmentStatus(OfflineShipmentStatusCode code, string name)
    {
        Code = code;
        Name = name;
    }

    /// <summary>
    /// Hands out the same list on each call, not a copy.
    /// </summary>
    public static List<OfflineShipmentStatus> List() => _all;

    /// <summary>
    /// Throws ArgumentException when no instance has the code; never returns null.
    /// </summary>
    public static OfflineShipmentStatus FromCode(OfflineShipmentStatusCode code)
        => _all.FirstOrDefault(x => x.Code == code) ?? throw new ArgumentException($"Invalid code: {code}");

    public override string ToString() => Name;
}
