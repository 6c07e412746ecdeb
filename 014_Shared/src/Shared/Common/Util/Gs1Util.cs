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

}
