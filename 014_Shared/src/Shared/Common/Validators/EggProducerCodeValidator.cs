using System.Text.RegularExpressions;

namespace Shared.Common.Validators;

/// <summary>
/// Checks the form of an egg producer code (the code printed on the egg): the production system
/// digit 0-3, the two-letter country code and the establishment number, e.g. "3PT1234567".
/// </summary>
public partial class EggProducerCodeValidator
{
    [GeneratedRegex("^[0-3][A-Z]{2}[A-Z0-9]+$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant)]
    private static partial Regex EggProducerCodeRegex();

    public static bool Validate(string? eggProducerCode)
        => !string.IsNullOrWhiteSpace(eggProducerCode) && EggProducerCodeRegex().IsMatch(eggProducerCode);
}
