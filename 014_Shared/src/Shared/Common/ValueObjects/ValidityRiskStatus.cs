/*
 * A fixed set of four validity risk statuses, each pairing a ValidityRiskStatusCode with its
 * display name; LotValidityRisk derives a code from the days remaining, and FromCode turns that
 * code into the instance shown, whose ToString is the name.
 */
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

/// <summary>
/// How close a lot is to its best-before date.
/// </summary>
public sealed record ValidityRiskStatus
{
    public static readonly ValidityRiskStatus Ok = new(ValidityRiskStatusCode.Ok, "Dentro da Validade");
    public static readonly ValidityRiskStatus Warning = new(ValidityRiskStatusCode.Warning, "Aviso");
    public static readonly ValidityRiskStatus Critical = new(ValidityRiskStatusCode.Critical, "Crítico");
    public static readonly ValidityRiskStatus Expired = new(ValidityRiskStatusCode.Expired, "Expirado");

    /// <summary>
    /// Must follow the four instances, because static initializers run in textual order.
    /// </summary>
    private static readonly List<ValidityRiskStatus> _all = [Ok, Warning, Critical, Expired];

    public ValidityRiskStatusCode Code { get; }
    public string Name { get; }

    private ValidityRiskStatus(ValidityRiskStatusCode code, string name)
    {
        Code = code;
        Name = name;
    }

    public static List<ValidityRiskStatus> List() => _all;

    /// <summary>
    /// A code with no instance throws ArgumentException.
    /// </summary>
    public static ValidityRiskStatus FromCode(ValidityRiskStatusCode code)
        => _all.FirstOrDefault(x => x.Code == code) ?? throw new ArgumentException($"Invalid code: {code}");

    public override string ToString() => Name;
}
