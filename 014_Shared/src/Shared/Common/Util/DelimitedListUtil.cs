/*
 * Converts between comma-separated text and integer lists, with each direction optionally removing
 * duplicates and sorting ascending, so the defaults give one canonical form.
 */
namespace Shared.Common.Util;

public static class DelimitedListUtil
{
    public static List<int> ParseCommaSeparatedInts(
        string? input,
        bool distinct = true,
        bool sort = true)
    {
        if (string.IsNullOrWhiteSpace(input))
        {
            return [];
        }
        
        // Tokens that do not parse are dropped silently: " 3,x,1,,3" gives [1, 3] with the
        // defaults.
        var query = input
            .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(s => int.TryParse(s, out var n) ? n : (int?)null)
            .Where(n => n.HasValue)
            .Select(n => n!.Value);

        if (distinct)
        {
            query = query.Distinct();
        }

        // With sort off, the output follows input order, keeping first occurrences when distinct
        // is on.
        if (sort)
        {
            query = query.OrderBy(x => x);
        }

        return query.ToList();
    }

    public static string ToCommaSeparatedString(
        IEnumerable<int>? values,
        bool distinct = true,
        bool sort = true)
    {
        // Null gives an empty string, as does an empty sequence passed through Join.
        if (values == null)
        {
            return string.Empty;
        }
        
        IEnumerable<int> query = values;

        if (distinct)
        {
            query = query.Distinct();
        }

        if (sort)
        {
            query = query.OrderBy(x => x);
        }

        return string.Join(",", query);
    }

}
