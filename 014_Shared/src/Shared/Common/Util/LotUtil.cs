/*
 * Builds lot identifiers and hatchery lots. BuildUuid5Name checks a lot's lay date, producer code
 * and code, then joins them into one name string. The Generate methods build code strings from a
 * series code and a date, and CreateHatcheryLot fills a new Lot, taking its Code from
 * GenerateHatcheryCode.
 */
using Shared.Common.Entities;

namespace Shared.Common.Util;

public static class LotUtil
{
    public static string BuildUuid5Name(this Lot lot)
    {
        if (!lot.LayDate.HasValue)
        {
            throw new InvalidOperationException("LayDate must be set.");
        }

        if (string.IsNullOrWhiteSpace(lot.EggProducerCode))
        {
            throw new InvalidOperationException("EggProducerCode must be set.");
        }

        if (string.IsNullOrWhiteSpace(lot.Code))
        {
            throw new InvalidOperationException("Code (daily sequence) must be set.");
        }

        // For day-of-year 29, two-digit year 25, producer "abc" and code "7", the result is
        // "02925|ABC|7".
        string dddyy = JulianUtil.ToDddYy(lot.LayDate.Value);
        return $"{dddyy}|{lot.EggProducerCode.ToUpperInvariant()}|{lot.Code}";
    }

    // ---------------------------------------------------------------------
    // Factory methods
    // ---------------------------------------------------------------------

    public static string GenerateProductionCode(
        string seriesCode,
        DateTime productionDate,
        int eggProductionSystemCode)
    {
        // The system code follows the eight date digits with no separator, so series "S" with
        // system code 3 gives "P-S-", then the eight date digits, then "3".
        return $"P-{seriesCode}-{productionDate:yyyyMMdd}{eggProductionSystemCode}";
    }

    public static Lot CreateHatcheryLot(
        LotType lotType,
        Series series,
        Product product,
        DateTime layDate,
        EggProductionSystem eggProductionSystem,
        string producerCode)
    {
        // BestBeforeDate is always 28 days after the lay date; series must be non-null because its
        // Code feeds the lot code.
        return new Lot
        {
            LotType = lotType,
            Series = series,
            Product = product,
            EggProductionSystem = eggProductionSystem,
            EggProducerCode = producerCode,
            LayDate = layDate,
            BestBeforeDate = layDate.AddDays(28),
            Code = GenerateHatcheryCode(series.Code, layDate, producerCode)
        };
    }

    public static string GenerateHatcheryCode(string seriesCode, DateTime layDate, string producerCode)
    {
        // Julian Date in DDDYY format: 3-digit day of year + 2-digit year
        string julianDate = JulianUtil.ToDddYy(layDate);

        // Example format: ROSS-029425ABDFG
        return $"{seriesCode}-{julianDate}{producerCode.RemoveWhitespace('-')}";
    }

    public static string GenerateDefaultCode(string seriesCode)
    {
        // The clock is read once, so the Julian date and the HHmmssfff time part describe the same
        // instant.
        DateTime now = DateTime.Now;
        string julianDate = JulianUtil.ToDddYy(now);
        string timePart = now.ToString("HHmmssfff");

        return $"{seriesCode}-{julianDate}{timePart}";
    }
}
