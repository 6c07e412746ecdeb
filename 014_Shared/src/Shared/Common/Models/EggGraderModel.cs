/*
 * Wraps an EggGrader entity as a bindable model. Scalar properties read from the entity and write
 * back through SetProperty. Child collections are exposed as observable collections synced from
 * the entity's lists. Lane, zone and track layouts are computed on each access. The zone-to-lane
 * mapping is stored on the entity as a string and is parsed or serialized on every access using
 * the current NumTracks. The track/lane lookups build on that parsed form, while ZoneFromTrack
 * derives zones from track numbers with fixed arithmetic.
 */
using Shared.Common.Entities;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using System.Collections.ObjectModel;

namespace Shared.Common.Models;

public class EggGraderModel : BaseEntityModel<EggGrader, EggGraderModel>, IFactory<EggGrader, EggGraderModel>
{
    /// <summary>
    /// The parameterless form wraps a brand-new EggGrader entity, so the model always has an entity
    /// behind it.
    /// </summary>
    public EggGraderModel() : this(new EggGrader())
    {
    }
    public ObservableCollection<LocationModel> VirtualLocations { get; } = [];
    public ObservableCollection<EggGraderLayingHouseModel> LayingHouses { get; } = [];
    public ObservableCollection<EggGraderEquipmentModel> EggGraderEquipments { get; set; } = [];
    public ObservableCollection<EggGraderProductMappingModel> EggGraderProductMappings { get; } = [];

    public EggGraderModel(EggGrader eggGrader) : base(eggGrader)
    {
        // Each entity collection is replaced with an empty list when null before syncing, so
        // SyncCollection is never handed a null source.
        eggGrader.VirtualLocations ??= [];
        SyncCollection(eggGrader.VirtualLocations, VirtualLocations);

        eggGrader.LayingHouses ??= [];
        SyncCollection(eggGrader.LayingHouses, LayingHouses);

        eggGrader.EggGraderEquipments ??= [];
        SyncCollection(eggGrader.EggGraderEquipments, EggGraderEquipments);

        eggGrader.EggGraderProductMappings ??= [];
        SyncCollection(eggGrader.EggGraderProductMappings, EggGraderProductMappings);
    }

    public static EggGraderModel New(EggGrader e) => new(e);

    /// <summary>
    /// Mirrors added and removed EggGraderProduct items onto the entity's list, creating it first
    /// if null; new items are handled before old ones, so a replace event adds the new item and
    /// then removes the old.
    /// </summary>
    private void EggGraderProducts_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        _entity.EggGraderProducts ??= [];
        if (e.NewItems is not null)
        {
            foreach (EggGraderProduct item in e.NewItems)
            {
                _entity.EggGraderProducts.Add(item);
            }
        }
        if (e.OldItems is not null)
        {
            foreach (EggGraderProduct item in e.OldItems)
            {
                _entity.EggGraderProducts.Remove(item);
            }
        }
    }

    public Guid? Id => _entity.Id;
    public string? Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public ulong MachineNumber
    {
        get => _entity.MachineNumber;
        set => SetProperty(_entity.MachineNumber, value, _entity, (u, n) => u.MachineNumber = n);
    }

    public string? ImportPath
    {
        get => _entity.ImportPath;
        set => SetProperty(_entity.ImportPath, value, _entity, (u, n) => u.ImportPath = n);
    }

    public string? ExportPath
    {
        get => _entity.ExportPath;
        set => SetProperty(_entity.ExportPath, value, _entity, (u, n) => u.ExportPath = n);
    }

    public bool HasAccumulator
    {
        get => _entity.HasAccumulator;
        set => SetProperty(_entity.HasAccumulator, value, _entity, (u, n) => u.HasAccumulator = n);
    }

    public int NumTracks
    {
        get => _entity.NumTracks;
        set
        {
            SetProperty(_entity.NumTracks, value, _entity, (u, n) => u.NumTracks = n);
            // NumZones is read from the entity and has no setter of its own, so bindings are told
            // to re-read it when the track count changes.
            OnPropertyChanged(nameof(NumZones));
        }
    }

    public int NumEggGraderLanes
    {
        get => _entity.NumEggGraderLanes;
        set
        {
            SetProperty(_entity.NumEggGraderLanes, value, _entity, (u, n) => u.NumEggGraderLanes = n);
            // NumLanes and Lanes depend on the grader lane count; Lanes is rebuilt on every get,
            // so raising its change makes views fetch a fresh list.
            OnPropertyChanged(nameof(NumLanes));
            OnPropertyChanged(nameof(Lanes));
        }
    }

    public int NumManualLanes
    {
        get => _entity.NumManualLanes;
        set
        {
            SetProperty(_entity.NumManualLanes, value, _entity, (u, n) => u.NumManualLanes = n);
            OnPropertyChanged(nameof(NumLanes));
            OnPropertyChanged(nameof(Lanes));
            // The manual lane count also decides HasManualLanes, so its notification is raised
            // here as well.
            OnPropertyChanged(nameof(HasManualLanes));
        }
    }

    /// <summary>
    /// Raw stored form of the zone-to-lane mapping; kept private so outside code goes through the
    /// parsed dictionary properties.
    /// </summary>
    private string ZoneLaneMappingStr
    {
        get => _entity.ZoneLaneMappingStr;
        set => SetProperty(_entity.ZoneLaneMappingStr, value, _entity, (u, n) => u.ZoneLaneMappingStr = n);
    }

    public Guid? EggGraderTypeId
    {
        get => _entity.EggGraderTypeId;
        private set => SetProperty(_entity.EggGraderTypeId, value, _entity, (u, n) => u.EggGraderTypeId = n);
    }

    public Guid? PackingCenterLocationId
    {
        get => _entity.PackingCenterLocationId;
        private set => SetProperty(_entity.PackingCenterLocationId, value, _entity, (u, n) => u.PackingCenterLocationId = n);
    }

    public EggGraderType? EggGraderType
    {
        get => _entity.EggGraderType;
        set
        {
            SetProperty(_entity.EggGraderType, value, _entity, (u, n) => u.EggGraderType = n);
            // The id follows the assigned type through the private setter, so assigning null
            // clears both.
            EggGraderTypeId = value?.Id;
        }
    }

    public Location? PackingCenterLocation
    {
        get => _entity.PackingCenterLocation;
        set
        {
            SetProperty(_entity.PackingCenterLocation, value, _entity, (u, n) => u.PackingCenterLocation = n);
            // The location id is kept in step with the assigned location in the same way.
            PackingCenterLocationId = value?.Id;
        }
    }

    public List<EggGraderZone> Zones => _entity.GetZones();

    public List<EggGraderLane> Lanes
    {
        get
        {
            var list = new List<EggGraderLane>();
            // Grader lanes are numbered first and manual lanes continue after them: with 4 grader
            // lanes and 2 manual lanes the list is grader 1–4, then manual 5 and 6.
            for (int lane = 1; lane <= NumEggGraderLanes; lane++)
            {
                list.Add(EggGraderLane.EggGrader(lane));
            }
            // The guard skips Enumerable.Range when there are no manual lanes; a negative count
            // would make Range throw.
            if (NumManualLanes > 0)
            {
                foreach (var lane in Enumerable.Range(NumEggGraderLanes + 1, NumManualLanes))
                {
                    list.Add(EggGraderLane.Manual(lane));
                }
            }
            return list;
        }
    }

    /// <summary>
    /// Parsed fresh from the stored string on each get and serialized back on set, both using the
    /// current NumTracks; editing a returned dictionary changes nothing stored until it is assigned
    /// back.
    /// </summary>
    private Dictionary<int, List<int>> ZoneLaneMappings
    {
        get => EggGraderUtil.ParseZoneLaneMappings(NumTracks, ZoneLaneMappingStr);
        set => ZoneLaneMappingStr = EggGraderUtil.SerializeZoneLaneMappings(NumTracks, value);
    }

    /// <summary>
    /// Public pass-through to the private mapping property, giving outside code read and write
    /// access to the parsed form.
    /// </summary>
    public Dictionary<int, List<int>> ZoneLaneMappingsTemp
    {
        get => ZoneLaneMappings;
        set => ZoneLaneMappings = value;
    }

    /// <summary>
    /// Recomputed on every access from NumTracks and the parsed zone-to-lane mapping.
    /// </summary>
    public Dictionary<int, List<int>> TrackLaneMappings => EggGraderUtil.GetTrackLaneMappings(NumTracks, ZoneLaneMappings);

    public List<Shared.Common.ValueObjects.EggGraderPartition> Partitions => _entity.GetPartitions();

    /// <summary>
    /// Only non-manual partitions are kept.
    /// </summary>
    public List<Shared.Common.ValueObjects.EggGraderPartition> EggGraderPartitions => [.. Partitions.Where(p => !p.IsManual)];

    /// <summary>
    /// Returns all track (logical line) numbers that use any of the specified production lanes, based on the marker positions in <see cref="TrackLaneMappings"/>.
    /// </summary>
    /// <param name="lanes">A set of lane IDs (1‑based).</param>
    /// <returns>A set of track numbers.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown if any <paramref name="lanes"/> value is outside [1, NumLanes].</exception>
    public IReadOnlySet<int> GetTracksForLanes(IEnumerable<int> lanes)
    {
        // Duplicates collapse here, and the whole set is checked against NumLanes before any
        // mapping work, so one bad lane fails the call.
        HashSet<int> laneSet = [.. lanes];

        bool invalidLanes = laneSet.Any(l => l < 1 || l > NumLanes);
        if (invalidLanes)
        {
            throw new ArgumentOutOfRangeException(nameof(lanes), $"Lane must be in [1..{NumLanes}].");
        }

        Dictionary<int, List<int>> map = TrackLaneMappings;
        HashSet<int> result = [];

        // A track is included when any of its mapped lanes is in the set: with mappings {1:[1,2],
        // 2:[3]} and lanes {2}, the result is {1}; empty input gives an empty set.
        foreach (var (track, mappedLanes) in map)
        {
            foreach (int lane in mappedLanes)
            {
                if (mappedLanes.Any(laneSet.Contains))
                    result.Add(track);
            }
        }

        return result;
    }

    /// <summary>
    /// Returns all production‑lane IDs from the <see cref="TrackLaneMappings"/> that appear in the given set of track/logic line numbers.
    /// </summary>
    /// <param name="tracks">A set of track (logic‑line) numbers; must be in [1,  NumTracks].</param>
    /// <returns>A set of lane IDs (1,  NumLanes).</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown if any <paramref name="tracks"/> value is outside [1,  NumTracks].</exception>
    public IReadOnlySet<int> GetLanesForTracks(IEnumerable<int> tracks)
    {
        HashSet<int> trackSet = [.. tracks];

        // Validation covers all tracks before lookup, so no partial result is built when any track
        // is out of range.
        bool invalidTracks = trackSet.Any(t => t < 1 || t > NumTracks);
        if (invalidTracks)
        {
            throw new ArgumentOutOfRangeException(nameof(tracks), $"Track must be in [1..{NumTracks}].");
        }

        Dictionary<int, List<int>> map = TrackLaneMappings;
        HashSet<int> result = [];

        // Tracks with no entry in the map add nothing; the lanes of the remaining tracks are
        // merged without duplicates.
        foreach (int track in trackSet)
        {
            if (map.TryGetValue(track, out List<int>? lanes))
            {
                result.UnionWith(lanes);
            }
        }

        return result;
    }

    /// <summary>
    /// Integer division pairs consecutive tracks into one zone: tracks 1 and 2 give zone 1, tracks
    /// 3 and 4 give zone 2, and track 5 gives zone 3.
    /// </summary>
    public static int ZoneFromTrack(int track) => (track + 1) / 2;

    /// <summary>
    /// Track numbers are not range-checked here; repeated zones collapse into one entry.
    /// </summary>
    public static IReadOnlySet<int> GetZonesForTracks(IEnumerable<int> tracks) => tracks.Select(ZoneFromTrack).Distinct().ToHashSet();

    /// <summary>
    /// These three values come straight from the entity; their change notifications are raised by
    /// the NumTracks, NumEggGraderLanes and NumManualLanes setters.
    /// </summary>
    public int NumZones => _entity.NumZones;
    public int NumLanes => _entity.NumLanes;
    public bool HasManualLanes => _entity.HasManualLanes;
}
