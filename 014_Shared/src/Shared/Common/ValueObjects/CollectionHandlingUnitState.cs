/*
 * Defines three states for a collected handling unit, each pairing an enum code with a Portuguese
 * display name. The constructor is private, so the static fields are the only instances. FromCode
 * and List return those instances, and ToString gives the display name.
 */
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

/// <summary>
/// Where a collected handling unit is on its way.
/// </summary>
public sealed record CollectionHandlingUnitState
{
    public static readonly CollectionHandlingUnitState AwaitingTransport = new(CollectionHandlingUnitStateCode.AwaitingTransport, "A Aguardar Transporte");
    public static readonly CollectionHandlingUnitState InTransport = new(CollectionHandlingUnitStateCode.InTransport, "Em Transporte");
    public static readonly CollectionHandlingUnitState Received = new(CollectionHandlingUnitStateCode.Received, "Recebida");

    /// <summary>
    /// This field must come after the three fields above: static initializers run in text order, so
    /// placing it earlier would fill the list with nulls.
    /// </summary>
    private static readonly List<CollectionHandlingUnitState> _all = [AwaitingTransport, InTransport, Received];

    public CollectionHandlingUnitStateCode Code { get; }
    public string Name { get; }

    private CollectionHandlingUnitState(CollectionHandlingUnitStateCode code, string name)
    {
        Code = code;
        Name = name;
    }

    /// <summary>
    /// Returns the shared list itself, so a caller that adds or removes items changes what List and
    /// FromCode give every later caller.
    /// </summary>
    public static List<CollectionHandlingUnitState> List() => _all;

    /// <summary>
    /// Throws ArgumentException when no instance has the code; never returns null.
    /// </summary>
    public static CollectionHandlingUnitState FromCode(CollectionHandlingUnitStateCode code)
        => _all.FirstOrDefault(x => x.Code == code) ?? throw new ArgumentException($"Invalid code: {code}");

    public override string ToString() => Name;
}
