using System.Collections.Specialized;

using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;

public partial class EggGraderModel : BaseEntityModel<EggGrader, EggGraderModel>
{
    private void EggGraderProducts_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (_entity.EggGraderProducts == null)
        {
            _entity.EggGraderProducts = new List<EggGraderProduct>();
        }

        if (e.Action == NotifyCollectionChangedAction.Reset)
        {
            _entity.EggGraderProducts.Clear();
            if (sender is IEnumerable<EggGraderProduct> currentItems)
            {
                foreach (EggGraderProduct item in currentItems)
                {
                    _entity.EggGraderProducts.Add(item);
                }
            }
            return;
        }

        if (e.NewItems != null)
        {
            foreach (EggGraderProduct newItem in e.NewItems)
            {
                _entity.EggGraderProducts.Add(newItem);
            }
        }
        if (e.OldItems != null)
        {
            foreach (EggGraderProduct oldItem in e.OldItems)
            {
                _entity.EggGraderProducts.Remove(oldItem);
            }
        }
    }

    public List<EggGraderLane> Lanes
    {
        get
        {
            List<EggGraderLane> lanes = new List<EggGraderLane>();

            // Add egg-grader lanes (1..NumEggGraderLanes)
            for (int lane = 1; lane <= NumEggGraderLanes; lane++)
            {
                lanes.Add(EggGraderLane.EggGrader(lane));
            }

            // Add any manual lanes, range base = NumEggGraderLanes + 1
            if (NumManualLanes > 0)
            {
                foreach (int lane in Enumerable.Range(NumEggGraderLanes + 1, NumManualLanes).ToList())
                {
                    lanes.Add(EggGraderLane.Manual(lane));
                }
            }

            return lanes;
        }
    }

    /// <summary>
    /// Returns all track (logical line) numbers that use any of the specified production lanes, based on the marker positions in <see cref="TrackLaneMappings"/>.
    /// </summary>
    /// <param name="lanes">A set of lane IDs (1‑based).</param>
    /// <returns>A set of track numbers.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown if any <paramref name="lanes"/> value is outside [1, NumLanes].</exception>
    public IReadOnlySet<int> GetTracksForLanes(
        IEnumerable<int> lanes)
    {
        // Materialize to a HashSet for quick lookups
        var laneSet = lanes.ToHashSet();
        if (laneSet.Any(lane => lane < 1 || lane > NumLanes))
        {
            throw new ArgumentOutOfRangeException(
                nameof(lanes),
                $"Lane must be in [1..{NumLanes}].");
        }

        var map = TrackLaneMappings;
        var result = new HashSet<int>();

        // For each line→list pair, check if that list overlaps our set.
        foreach (var (track, laneList) in map)
        {
            // If any of this track’s lanes are in laneSet, keep this track number.
            if (laneList.Any(laneSet.Contains))
            {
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
    public IReadOnlySet<int> GetLanesForTracks(
        IEnumerable<int> tracks)
    {
        // Materialize to a quick‑lookup set
        var trackSet = tracks.ToHashSet();
        if (trackSet.Any(track => track < 1 || track > NumTracks))
        {
            throw new ArgumentOutOfRangeException(
                nameof(tracks),
                $"Track must be in [1..{NumTracks}].");
        }

        var mappings = TrackLaneMappings;
        var result = new HashSet<int>();

        foreach (var track in trackSet)
        {
            if (mappings.TryGetValue(track, out var laneList))
            {
                result.UnionWith(laneList);
            }
        }

        return result;
    }
}
