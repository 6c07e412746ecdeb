/*
 * Shows a stock level's product and origin next to a fixed destination and asks for a quantity,
 * prefilled with the one passed in. The operator types the quantity or enters it on a numeric
 * keypad. Confirm parses the text in the current culture and closes with the unchanged destination
 * and the parsed quantity in Result.
 */
using System.Globalization;
using System.Windows;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Wpf.Components;
using Shared.Wpf.Dialogs;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// Asks how much of a replenishment goes back to the location it came from. Result holds the
/// destination and the quantity typed; null when cancelled.
/// </summary>
public partial class ProductionReturnReplenishmentDialog : TerminalDialog
{
    private readonly Location _destinationLocation;

    public (Location DestinationLocation, decimal Quantity)? Result { get; private set; }

    public ProductionReturnReplenishmentDialog(StockLevel stockLevel, Location destinationLocation, decimal quantity)
    {
        InitializeComponent();

        _destinationLocation = destinationLocation;

        ProductText.Text = stockLevel.Name;
        OriginText.Text = $"De: {stockLevel.Location?.Name}";
        DestinationText.Text = $"Para: {destinationLocation?.Name}";
        // Formatting and parsing both use the current culture, so the prefilled text reads back as
        // the same value; for example, 1.5 shows as "1,5" under a comma-decimal culture and parses
        // back to 1.5.
        QuantityBox.Text = quantity.ToString(CultureInfo.CurrentCulture);
    }

    private void Keypad_Click(object sender, RoutedEventArgs e)
    {
        var keypad = new NumericKeypadDialog(QuantityBox.Text, "Quantidade") { Owner = this };
        // Only a confirmed keypad with a non-null result replaces the text, so cancelling the
        // keypad keeps the previous value.
        if (keypad.ShowDialog() == true && keypad.Result != null)
            QuantityBox.Text = keypad.Result;
    }

    private void Confirm_Click(object sender, RoutedEventArgs e)
    {
        // Any number the Number style accepts passes, including zero or a negative value; there is
        // no range check.
        if (!decimal.TryParse(QuantityBox.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var quantity))
        {
            MessageBox.Show("Quantidade inválida", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            // The dialog stays open with Result unset, so the operator can correct the text.
            return;
        }

        Result = (_destinationLocation, quantity);
        DialogResult = true;
    }

    private void Cancel_Click(object sender, RoutedEventArgs e) => DialogResult = false;
}
