/*
 * Carries one collected handling unit's product, quantity, locations, documents and state code,
 * deriving its collection time from the collection document and a readable age for display.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
namespace Shared.Common.ValueObjects;

public sealed class CollectionHandlingUnit
{
    public required HandlingUnit HandlingUnit { get; set; }
    public required Product Product { get; set; }
    public required Location OriginLocation { get; set; }
    public required Location CurrentLocation { get; set; }
    public required Location DestinationLocation { get; set; }
    public required Document CollectionDocument { get; set; }
    public required Document TransportDocument { get; set; }
    public required decimal Quantity { get; set; }
    public required UOM Uom { get; set; }
    public required CollectionHandlingUnitStateCode CollectionHandlingUnitStateCode { get; set; }

    public DateTime CollectedAt => CollectionDocument.Date;
    public Employee? ResponsibleEmployee => null;
    public CollectionHandlingUnitState CollectionHandlingUnitState
        => ValueObjects.CollectionHandlingUnitState.FromCode(CollectionHandlingUnitStateCode);

    public string AgeText
    {
        get
        {
            // Measured against local DateTime.Now: 30 hours gives TotalDays 1.25 and shows "1 d";
            // 5.5 hours shows "5 h"; a future collection date is clamped to "0 h".
            TimeSpan age = DateTime.Now - CollectedAt;
            return age.TotalDays >= 1d
                ? $"{Math.Floor(age.TotalDays):N0} d"
                : $"{Math.Max(0d, Math.Floor(age.TotalHours)):N0} h";
        }
    }
}
