// The grader layout value objects that EggGraderUtil builds (zones, lanes, partitions).
namespace Shared.Common.ValueObjects;

/// <summary>A grader output lane: one of the grader's lanes, or a manual lane after them.</summary>
public sealed record EggGraderLane(int Lane, bool IsManual)
{
    public static EggGraderLane EggGrader(int lane) => new(lane, false);

    public static EggGraderLane Manual(int lane) => new(lane, true);

    public string Description => IsManual ? $"M{Lane}" : $"{Lane}";
}

/// <summary>
/// A supply zone: a pair of grader tracks with the lanes it feeds ("Z1", "Z2", ...), or a manual
/// lane fed by hand ("M9").
/// </summary>
public sealed record EggGraderZone
{
    public required string Id { get; init; }
    public int? ZoneNum { get; init; }
    public bool IsManual { get; init; }
    public List<int> Tracks { get; init; } = [];
    public List<int> Lanes { get; init; } = [];

    public string Description => IsManual
        ? $"Manual {string.Join(", ", Lanes)}"
        : $"Zona {ZoneNum} ({string.Join(", ", Tracks)})";

    public static EggGraderZone EggGrader(int zoneNum, List<int> tracks, List<int> lanes)
        => new() { Id = $"Z{zoneNum}", ZoneNum = zoneNum, Tracks = tracks, Lanes = lanes };

    public static EggGraderZone Manual(int lane)
        => new() { Id = $"M{lane}", IsManual = true, Lanes = [lane] };
}

/// <summary>Zones joined by shared lanes; one production batch runs per partition.</summary>
public sealed record EggGraderPartition
{
    public EggGraderPartition(List<EggGraderZone> zones)
    {
        Zones = zones;
    }

    public List<EggGraderZone> Zones { get; }

    public List<string> ZoneIds => [.. Zones.Select(z => z.Id)];

    public List<int> Lanes => [.. Zones.SelectMany(z => z.Lanes).Distinct().Order()];

    public List<int> Tracks => [.. Zones.SelectMany(z => z.Tracks).Distinct().Order()];

    public bool IsManual => Zones.All(z => z.IsManual);

    public string Description => string.Join(" + ", Zones.Select(z => z.Description));
}
