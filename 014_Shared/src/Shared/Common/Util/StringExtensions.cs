using System.Text;

namespace Shared.Common.Util;

public static class StringExtensions
{
    /// <summary>
    /// The text without white space and without any of <paramref name="alsoRemove"/>:
    /// "PT 12-3".RemoveWhitespace('-') gives "PT123".
    /// </summary>
    public static string RemoveWhitespace(this string? value, params char[] alsoRemove)
    {
        if (string.IsNullOrEmpty(value))
        {
            return string.Empty;
        }

        var sb = new StringBuilder(value.Length);
        foreach (var c in value)
        {
            if (!char.IsWhiteSpace(c) && Array.IndexOf(alsoRemove, c) < 0)
            {
                sb.Append(c);
            }
        }
        return sb.ToString();
    }
}
