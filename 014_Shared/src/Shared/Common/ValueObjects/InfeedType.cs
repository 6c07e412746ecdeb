/*
 * A fixed set of three infeed kinds, each pairing an InfeedTypeCode with its display name;
 * FromCode maps a stored code back to its instance, and ToString shows the name.
 */
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

/// <summary>
/// How eggs are fed into a production run supply.
/// </summary>
public sealed record InfeedType
{
    public static readonly InfeedType Accumulator = new(InfeedTypeCode.Accumulator, "Acumulador");
    public static readonly InfeedType Loader = new(InfeedTypeCode.Loader, "Carregador");
    public static readonly InfeedType Manual = new(InfeedTypeCode.Manual, "Manual");

    /// <summary>
    /// Declared after the three instances because static initializers run in textual order; placed
    /// earlier, it would hold nulls.
    /// </summary>
    private static readonly List<InfeedType> _all = [Accumulator, Loader, Manual];

    public InfeedTypeCode Code { get; }
    public string Name { get; }

    private InfeedType(InfeedTypeCode code, string name)
    {
        Code = code;
        Name = name;
    }

    public static List<InfeedType> List() => _all;

    public static InfeedType FromCode(InfeedTypeCode code)
        => _all.FirstOrDefault(x => x.Code == code) ?? throw new ArgumentException($"Invalid code: {code}");

    public override string ToString() => Name;
}
