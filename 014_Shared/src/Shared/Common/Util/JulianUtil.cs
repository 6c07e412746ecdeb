namespace Shared.Common.Util;

public static class JulianUtil
{
    /// <summary>
    /// Encode a date as DDDYY: 3-digit day-of-year + 2-digit year (year - 2000).
    /// </summary>
    public static string ToDddYy(DateTime date)
    {
        // "yy" keeps only the last two digits, so only years 2000–2099 round-trip through
        // ParseDddYy. 5 Feb 2025 gives "03625".
        return $"{date.DayOfYear:D3}{date:yy}";
    }

    /// <summary>
    /// Parse a DDDYY string back to a DateTime. Returns the date at the start of the year+day-of-year.
    /// </summary>
    public static DateTime ParseDddYy(string dddyy)
    {
        if (dddyy == null || dddyy.Length != 5 || !dddyy.All(char.IsDigit))
        {
            throw new FormatException("DDDYY must be 5 numeric characters.");
        }

        int dayOfYear = int.Parse(dddyy[..3]);
        // The parsed year is always in 2000–2099.
        int year = 2000 + int.Parse(dddyy[3..]);

        return DayOfYearToDate(year, dayOfYear);
    }

    private static DateTime DayOfYearToDate(int year, int dayOfYear)
    {
        int maxDays = DateTime.IsLeapYear(year) ? 366 : 365;
        // Day 366 is rejected in non-leap years.
        if (dayOfYear < 1 || dayOfYear > maxDays)
        {
            throw new ArgumentOutOfRangeException(nameof(dayOfYear), "Day-of-year out of range.");
        }

        return new DateTime(year, 1, 1).AddDays(dayOfYear - 1);
    }
}
