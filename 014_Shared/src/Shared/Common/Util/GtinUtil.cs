namespace Shared.Common.Util;

public static class GtinUtil
{
    /// <summary>
    /// A GTIN is valid when it has 8, 12, 13 or 14 digits and its last digit is the GS1 check
    /// digit of the others. A null or blank value is not valid.
    /// </summary>
    public static bool Validate(string? gtin)
    {
        if (string.IsNullOrWhiteSpace(gtin))
        {
            return false;
        }

        gtin = gtin.Trim();
        if (gtin.Length is not (8 or 12 or 13 or 14) || !gtin.All(char.IsAsciiDigit))
        {
            return false;
        }

        return ComputeCheckDigit(gtin[..^1]) == gtin[^1] - '0';
    }

    /// <summary>
    /// GS1 check digit: from the right, the digits are weighted 3, 1, 3, 1, ...; the check digit
    /// brings the sum up to a multiple of 10. "629104150021" gives 3.
    /// </summary>
    internal static int ComputeCheckDigit(string digitsWithoutCheckDigit)
    {
        var sum = 0;
        var weight = 3;
        for (var i = digitsWithoutCheckDigit.Length - 1; i >= 0; i--)
        {
            sum += (digitsWithoutCheckDigit[i] - '0') * weight;
            weight = weight == 3 ? 1 : 3;
        }

        return (10 - sum % 10) % 10;
    }
}
