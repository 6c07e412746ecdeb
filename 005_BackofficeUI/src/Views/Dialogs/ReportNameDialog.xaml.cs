/*
 * Collects a name in a text box prefilled with defaultName and, on OK, stores it trimmed in Result
 * and closes with DialogResult true.
 */
using System.Windows;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views.Dialogs;

/// <summary>
/// Asks for a report template's name. Result holds the name entered (trimmed).
/// </summary>
public partial class ReportNameDialog : BackofficeWindow
{
    public string? Result { get; private set; }

    public ReportNameDialog(string? defaultName = null, bool selectText = false)
    {
        InitializeComponent();

        NameText.Text = defaultName ?? string.Empty;
        // Focus and selection wait for Loaded, so the text box is on screen when it takes focus;
        // without selectText the caret goes after the last character.
        Loaded += (_, _) =>
        {
            NameText.Focus();
            if (selectText)
                NameText.SelectAll();
            else
                NameText.CaretIndex = NameText.Text.Length;
        };
    }

    private void Ok_Click(object sender, RoutedEventArgs e)
    {
        // An all-blank entry yields an empty string, not null.
        Result = NameText.Text.Trim();
        DialogResult = true;
    }
}
