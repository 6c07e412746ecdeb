/*
 * Stored counter for one numbering sequence, identified by a scope type code, a scope key and that
 * key's byte form. The nullable ids, dates, GS1 company prefix and extension digit tie the counter
 * to whichever series, locations and dates its scope uses.
 */
using Shared.Common.Enums;
using Shared.Common.Interfaces;

namespace Shared.Common.Entities;

/// <summary>
/// Next number of a numbering sequence, one row per scope (type + scope key).
/// </summary>
public class SequenceCounter : BaseDbEntity, IHasConcurrencyVersion
{
    public SequenceScopeTypeCode SequenceScopeTypeCode { get; set; }
    public string ScopeKey { get; set; } = string.Empty;
    /// <summary>
    /// Byte form stored alongside ScopeKey; it starts as an empty array, not null.
    /// </summary>
    public byte[] ScopeKeyHash { get; set; } = [];
    public long NextNumber { get; set; }
    public Guid? SeriesId { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public DateTime? ProductionDate { get; set; }
    public DateTime? Date { get; set; }
    public string? Gs1CompanyPrefix { get; set; }
    public int? ExtensionDigit { get; set; }
    /// <summary>
    /// Version value that IHasConcurrencyVersion requires.
    /// </summary>
    public int ConcurrencyVersion { get; set; }

    public Series? Series { get; set; }
    public Location? PackingCenterLocation { get; set; }
    public Location? DestinationLocation { get; set; }
}
