using System.Windows;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views.Dialogs;

/// <summary>
/// Shows what VIES holds for a VAT number; DialogResult true when the user takes it.
/// </summary>
public partial class ViesConfirmationDialog : BackofficeWindow
{
    public ViesConfirmationDialog(string? vatNumber, string? name, string? address)
    {
        InitializeComponent();

        VatNumberText.Text = vatNumber ?? string.Empty;
        NameText.Text = name ?? string.Empty;
        AddressText.Text = address ?? string.Empty;
    }

    private void Confirm_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
    }
}
