/*
 * Compares two string lists regardless of order, always ignoring case with ordinal comparison; the
 * multiplicity method requires each value to occur equally often, while the set overloads ignore
 * duplicates and return false when either list is null.
 */
namespace Shared.Common.Util;

public static class CollectionUtil
{
    public static bool UnorderedEqualWithMultiplicity(IReadOnlyList<string> a, IReadOnlyList<string> b)
    {
        if (a.Count != b.Count)
        {
            return false;
        }

        // Counts occurrences in a, then decrements them for each item of b; for example a = [x, X,
        // y] and b = [y, x, x] leave an empty dictionary, so the result is true.
        var counts = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        foreach (var item in a)
        {
            counts[item] = counts.TryGetValue(item, out var existing)
                ? existing + 1
                : 1;
        }

        foreach (var item in b)
        {
            if (!counts.TryGetValue(item, out var existing))
            {
                return false;
            }

            if (existing == 1)
            {
                counts.Remove(item);
            }
            else
            {
                counts[item] = existing - 1;
            }
        }

        return counts.Count == 0;
    }    


    public static bool UnorderedEqual(IReadOnlyList<string> a, IReadOnlyList<string> b)
    {
        if (a == null || b == null)
        {
            return false;
        }

        // Duplicates collapse, so [a, a, b] equals [B, a].
        var setA = new HashSet<string>(a, StringComparer.OrdinalIgnoreCase);
        var setB = new HashSet<string>(b, StringComparer.OrdinalIgnoreCase);

        return setA.SetEquals(setB);
    }
    
    public static bool UnorderedEqual(IReadOnlyList<int> a, IReadOnlyList<int> b)
    {
        if (a == null || b == null)
        {
            return false;
        }

        var setA = new HashSet<int>(a);
        var setB = new HashSet<int>(b);

        return setA.SetEquals(setB);
    }

}
