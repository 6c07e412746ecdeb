/*
 * Holds one lane's number, status and brushes for binding; assigning a new Status recolours Fill
 * through the toolkit's generated change hook, and Fill starts red.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Windows.Media;

namespace Backoffice.UI.Common
{
    public partial class LaneModel : ObservableObject
    {

        [ObservableProperty] private int _number;
        [ObservableProperty] private Brush _fill = Brushes.Red;
        [ObservableProperty] private Brush _stroke = Brushes.Black;
        [ObservableProperty] private string _status = string.Empty;

        private void UpdateFillBasedOnStatus()
        {
            // The hook runs only when Status actually changes, so a new lane stays red until given
            // a non-empty status; unrecognised values fall to light blue.
            Fill = Status switch
            {
                "Active" => Brushes.LightGreen,
                "Idle"   => Brushes.Gray,
                "Error"  => Brushes.Red,
                _        => Brushes.LightBlue,
            };
        }

        partial void OnStatusChanged(string oldValue, string newValue)
        {
            UpdateFillBasedOnStatus();
        }
    }
}
