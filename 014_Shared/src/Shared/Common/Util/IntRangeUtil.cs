/*
 * Turns a set of integers into a comma-separated list of single values and ranges.
 */
namespace Shared.Common.Util;

public static class IntRangeUtil
{
    /// <summary>
    /// Distinct values, ascending, with runs of consecutive numbers written as ranges:
    /// 5, 1, 2, 3, 7, 8 gives "1-3, 5, 7-8".
    /// </summary>
    public static string ToGroupedRangeString(IEnumerable<int>? values)
    {
        var sorted = (values ?? []).Distinct().Order().ToList();
        var parts = new List<string>();

        var i = 0;
        while (i < sorted.Count)
        {
            var start = sorted[i];
            var end = start;
            // The run grows while the next value is one more than its end; i stops on the run's
            // last value, so the i++ below moves to the next run. For 1, 2, 3, 5 the run 1-3 ends
            // at i = 2 and 5 stands alone.
            while (i + 1 < sorted.Count && sorted[i + 1] == end + 1)
            {
                end = sorted[++i];
            }
            parts.Add(start == end ? $"{start}" : $"{start}-{end}");
            i++;
        }

        return string.Join(", ", parts);
    }
}
