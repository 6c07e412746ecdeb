/*
 * Fixed set of carrier kinds, each pairing a CarrierTypeCode with a display name, looked up by
 * code.
 */
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

public sealed record CarrierType
{
    public static readonly CarrierType Internal = new(CarrierTypeCode.Internal, "Transportadora Interna");
    public static readonly CarrierType External = new(CarrierTypeCode.External, "Transportadora Externa");

    /// <summary>
    /// Must stay below Internal and External: static fields initialize in declaration order, so
    /// moving it up would fill the list with nulls; entries are sorted by Name.
    /// </summary>
    private static readonly List<CarrierType> _all = [.. new[] { Internal, External }.OrderBy(x => x.Name)];

    public CarrierTypeCode Code { get; }
    public string Name { get; }

    private CarrierType(CarrierTypeCode code, string name)
    {
        Code = code;
        Name = name;
    }

    public static List<CarrierType> List() => _all;

    public static CarrierType FromCode(CarrierTypeCode code)
    {
        var type = List().FirstOrDefault(x => x.Code == code)
            ?? throw new ArgumentException($"Invalid code: {code}");
        return type;
    }
}
