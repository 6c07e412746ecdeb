/*
 * Wraps an EggGraderZone value for display. The zone's data is read-only pass-through, while the
 * toolkit's ObservableProperty generator turns the three private flags into notifying IsSelected,
 * IsEnabled and IsVisible properties for view state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;

public partial class EggGraderZoneModel : ObservableObject
{
	private readonly EggGraderZone _eggGraderZone;

	[ObservableProperty] private bool _isSelected;
	[ObservableProperty] private bool _isEnabled;
	[ObservableProperty] private bool _isVisible;

	public EggGraderZoneModel(EggGraderZone eggGraderZone)
	{
		_eggGraderZone = eggGraderZone;
	}

	public int? ZoneNum => _eggGraderZone.ZoneNum;
	public bool IsManual => _eggGraderZone.IsManual;
	public List<int> Tracks => _eggGraderZone.Tracks;
	public List<int> Lanes => _eggGraderZone.Lanes;
	public string Description => _eggGraderZone.Description;
	public string Id => _eggGraderZone.Id;
}
