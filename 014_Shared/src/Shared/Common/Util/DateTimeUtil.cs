/*
 * Returns the last tick of the given calendar day; the result's Kind is Unspecified.
 */
namespace Shared.Common.Util;

public static class DateTimeUtil
{

    public static DateTime EndOfDay(DateTime dateTime)
    {
        var next = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day).AddDays(1);
        return next.AddTicks(-1);
    }


}
