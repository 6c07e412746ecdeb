/*
 * Supplies a fixed set of 14 production lanes, numbered 1 to 14, each light blue with a black
 * outline and status "Active"; the generated RefreshCommand rebuilds them.
 */
using Backoffice.UI.Common;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;

namespace Backoffice.UI.ViewModels;

public partial class ProductionVM : ObservableObject
{
	public Window Window { get; set; }

	[ObservableProperty]
	public partial ObservableCollection<LaneModel> Lanes { get; set; } = new();

	public ProductionVM()
	{
		FillLanes();
	}

	private void FillLanes()
	{
		// Clears the existing collection instead of replacing it, so bindings to Lanes keep the
		// same instance.
		Lanes.Clear();
		var amount = 14;
		for (int a = 0; a < amount; a++)
		{
			Lanes.Add(new LaneModel
			{
				Number = a + 1,
				Fill = Brushes.LightBlue,
				Stroke = Brushes.Black,
				Status = "Active"
			});
		}
	}

	[RelayCommand]
	protected void Refresh()
	{
		FillLanes();
	}
}
