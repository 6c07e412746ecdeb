namespace Shared.Common.Util;

public static class Gs1Util
{

    public static bool ValidateGs1CompanyPrefix(string prefix)
    {
        if (string.IsNullOrWhiteSpace(prefix))
        {
            return false;
        }
        
        if (!prefix.All(char.IsDigit))
        {
            return false;
        }   
        
        // Only strings of 6 to 12 digits pass, and a null or blank string fails.
        if (prefix.Length < 6 || prefix.Length > 12)
        {
            return false;
        }
        
        return true;
        
    }

    /// <summary>
    /// An SSCC (18 digits): the extension digit, the GS1 company prefix, the serial reference
    /// left-padded with zeros to 17 digits in all, and the GS1 check digit.
    /// </summary>
    public static string BuildSscc(int extensionDigit, string gs1CompanyPrefix, long serialReference)
    {
        var prefix = gs1CompanyPrefix.Trim();
        var body = $"{extensionDigit}{prefix}{serialReference.ToString().PadLeft(16 - prefix.Length, '0')}";
        if (body.Length != 17)
        {
            throw new ArgumentOutOfRangeException(nameof(serialReference), "SSCC esgotado para o prefixo GS1");
        }

        return body + GtinUtil.ComputeCheckDigit(body);
    }

}
