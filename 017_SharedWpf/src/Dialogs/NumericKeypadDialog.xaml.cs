/*
 * Edits a numeric field's text on a touch keypad. Each key inserts its caption at the caret,
 * replacing any selection. Backspace removes the selection or the character before the caret. OK
 * copies the text to Result and then sets DialogResult, which TerminalDialog lets close the dialog
 * even while IsClosable is false.
 */
using System.Globalization;
using Shared.Wpf.Components;

namespace Shared.Wpf.Dialogs;

/// <summary>
/// Touch keypad for numeric fields. Opens with the field's text; OK returns the edited text in <see cref="Result"/>.
/// </summary>
public partial class NumericKeypadDialog : TerminalDialog
{
    public NumericKeypadDialog(string? text, string? title)
    {
        InitializeComponent();

        Title = title ?? string.Empty;
        TitleText.Text = title ?? string.Empty;
        InputBox.Text = text ?? string.Empty;
        // The decimal key inserts its caption, so Result holds the current culture's separator,
        // for example "1,5" where that separator is a comma.
        DecimalButton.Content = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        // Focus and caret are set on Loaded, once the box is in the visual tree and can take
        // focus.
        Loaded += (_, _) =>
        {
            InputBox.Focus();
            InputBox.CaretIndex = InputBox.Text.Length;
        };
    }

    /// <summary>
    /// The entered text; null until OK is pressed.
    /// </summary>
    public string? Result { get; private set; }

    private void Key_Click(object sender, RoutedEventArgs e)
    {
        if (sender is Button { Content: string key })
        {
            InsertText(key);
        }
    }

    private void InsertText(string key)
    {
        int start = InputBox.SelectionStart;
        // Example: text "125", selection start 1, length 1, key "9" gives "195" with the caret at
        // 2.
        InputBox.Text = InputBox.Text.Remove(start, InputBox.SelectionLength).Insert(start, key);
        InputBox.CaretIndex = start + key.Length;
        InputBox.Focus();
    }

    private void Backspace_Click(object sender, RoutedEventArgs e)
    {
        // With a selection, inserting the empty string deletes just the selected text.
        if (InputBox.SelectionLength > 0)
        {
            InsertText(string.Empty);
            return;
        }

        int caret = InputBox.CaretIndex;
        if (caret > 0)
        {
            InputBox.Text = InputBox.Text.Remove(caret - 1, 1);
            InputBox.CaretIndex = caret - 1;
        }

        InputBox.Focus();
    }

    private void Clear_Click(object sender, RoutedEventArgs e)
    {
        InputBox.Clear();
        InputBox.Focus();
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
    }

    private void Ok_Click(object sender, RoutedEventArgs e)
    {
        Result = InputBox.Text;
        DialogResult = true;
    }
}
