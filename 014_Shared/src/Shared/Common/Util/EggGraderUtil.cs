using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Util;

/// <summary>
/// Grader layout: tracks are paired into zones (track t is in zone (t + 1) / 2), each zone feeds
/// the lanes given in the grader's ZoneLaneMappingStr ("zone:lane,lane;zone:lane", e.g.
/// "1:1,2;2:3"), and every manual lane (after the grader lanes) is a zone of its own.
/// </summary>
public static class EggGraderUtil
{
    /// <summary>What a grader needs loaded for production (equipment with its consumables).</summary>
    public static string[] ProductionRunIncludes =>
    [
        nameof(EggGrader.EggGraderEquipments),
        "EggGraderEquipments.EggGraderEquipmentConsumables",
        "EggGraderEquipments.EggGraderEquipmentConsumables.Product",
        "EggGraderEquipments.EggGraderEquipmentConsumables.Product.ProductType",
        "EggGraderEquipments.EggGraderEquipmentConsumables.Product.StockTrackingType",
        "EggGraderEquipments.EggGraderEquipmentConsumables.Product.UOM",
        "EggGraderEquipments.EggGraderEquipmentConsumables.UOM",
        nameof(EggGrader.EggGraderType),
        nameof(EggGrader.LayingHouses),
        nameof(EggGrader.PackingCenterLocation),
    ];

    public static int NumZones(int numTracks) => (numTracks + 1) / 2;

    /// <summary>
    /// Lanes of every zone 1..NumZones (a zone missing from the text has no lanes). Zones outside
    /// the track count and entries that are not numbers are dropped; lanes come distinct and
    /// ascending.
    /// </summary>
    public static Dictionary<int, List<int>> ParseZoneLaneMappings(int numTracks, string? zoneLaneMappingStr)
    {
        var numZones = NumZones(numTracks);
        var result = Enumerable.Range(1, numZones).ToDictionary(z => z, _ => new List<int>());

        if (string.IsNullOrWhiteSpace(zoneLaneMappingStr))
        {
            return result;
        }

        foreach (var entry in zoneLaneMappingStr.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            var parts = entry.Split(':', 2, StringSplitOptions.TrimEntries);
            if (parts.Length != 2 || !int.TryParse(parts[0], out var zone) || !result.ContainsKey(zone))
            {
                continue;
            }

            result[zone] = DelimitedListUtil.ParseCommaSeparatedInts(parts[1]);
        }

        return result;
    }

    /// <summary>The text form of the mappings for zones 1..NumZones, e.g. "1:1,2;2:3".</summary>
    public static string SerializeZoneLaneMappings(int numTracks, Dictionary<int, List<int>>? zoneLaneMappings)
    {
        zoneLaneMappings ??= [];
        return string.Join(';', Enumerable.Range(1, NumZones(numTracks))
            .Select(zone => $"{zone}:{DelimitedListUtil.ToCommaSeparatedString(zoneLaneMappings.TryGetValue(zone, out var lanes) ? lanes : [])}"));
    }

    /// <summary>Lanes of every track 1..numTracks: the lanes of the track's zone.</summary>
    public static Dictionary<int, List<int>> GetTrackLaneMappings(int numTracks, Dictionary<int, List<int>> zoneLaneMappings)
        => Enumerable.Range(1, Math.Max(0, numTracks))
            .ToDictionary(track => track,
                track => zoneLaneMappings.TryGetValue((track + 1) / 2, out var lanes) ? [.. lanes] : new List<int>());

    /// <summary>True when both give every zone the same set of lanes.</summary>
    public static bool CompareZoneLaneMappings(Dictionary<int, List<int>> a, Dictionary<int, List<int>> b)
    {
        var zones = a.Keys.Union(b.Keys);
        return zones.All(zone =>
            (a.TryGetValue(zone, out var la) ? la : []).ToHashSet()
                .SetEquals(b.TryGetValue(zone, out var lb) ? lb : []));
    }

    /// <summary>The grader zones (pairs of tracks), then one manual zone per manual lane.</summary>
    public static List<EggGraderZone> GetZones(this EggGrader eggGrader)
    {
        var mappings = ParseZoneLaneMappings(eggGrader.NumTracks, eggGrader.ZoneLaneMappingStr);
        var zones = new List<EggGraderZone>();

        foreach (var (zone, lanes) in mappings.OrderBy(m => m.Key))
        {
            var tracks = new List<int> { zone * 2 - 1 };
            if (zone * 2 <= eggGrader.NumTracks)
            {
                tracks.Add(zone * 2);
            }
            zones.Add(EggGraderZone.EggGrader(zone, tracks, lanes));
        }

        foreach (var lane in Enumerable.Range(eggGrader.NumEggGraderLanes + 1, Math.Max(0, eggGrader.NumManualLanes)))
        {
            zones.Add(EggGraderZone.Manual(lane));
        }

        return zones;
    }

    /// <summary>
    /// Zones joined by the lanes they share: zones feeding a common lane belong to one partition.
    /// Each manual zone is a partition of its own.
    /// </summary>
    public static List<EggGraderPartition> GetPartitions(this EggGrader eggGrader)
    {
        var partitions = new List<List<EggGraderZone>>();

        foreach (var zone in eggGrader.GetZones())
        {
            var joined = zone.IsManual
                ? []
                : partitions.Where(p => !p[0].IsManual && p.Any(z => z.Lanes.Intersect(zone.Lanes).Any())).ToList();

            var merged = new List<EggGraderZone>();
            foreach (var partition in joined)
            {
                merged.AddRange(partition);
                partitions.Remove(partition);
            }
            merged.Add(zone);
            partitions.Add(merged);
        }

        return [.. partitions.Select(zones => new EggGraderPartition(zones))];
    }
}
