/*
 * Edits a text field on a touch keyboard whose keys are built in code from KeyRows. The letter
 * keys are tracked so the Shift toggle can switch their captions between lower and upper case.
 * Each key inserts its current caption at the caret, replacing any selection. Backspace, Clear,
 * Cancel and OK behave as on the numeric keypad, with OK storing Result before setting
 * DialogResult.
 */
using Shared.Wpf.Components;

namespace Shared.Wpf.Dialogs;

/// <summary>
/// Touch keyboard for text fields. Opens with the field's text; OK returns the edited text in <see cref="Result"/>.
/// </summary>
public partial class OnScreenKeyboardDialog : TerminalDialog
{
    /// <summary>
    /// Each character becomes one button, and each string becomes one centred row, top to bottom.
    /// </summary>
    private static readonly string[] KeyRows =
    [
        "1234567890",
        "qwertyuiop",
        "asdfghjklç",
        "zxcvbnm,.-",
    ];

    /// <summary>
    /// Holds only the keys for which char.IsLetter is true, including ç, so digits and ",.-" keep
    /// their captions when Shift changes.
    /// </summary>
    private readonly List<Button> _letterKeys = [];

    public OnScreenKeyboardDialog(string? text, string? title)
    {
        InitializeComponent();

        Title = title ?? string.Empty;
        TitleText.Text = title ?? string.Empty;
        InputBox.Text = text ?? string.Empty;

        foreach (string row in KeyRows)
        {
            StackPanel rowPanel = new() { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center };
            foreach (char key in row)
            {
                // Content must be a string, because Key_Click ignores buttons whose content is
                // anything else.
                Button button = new() { Content = key.ToString() };
                button.Click += Key_Click;
                rowPanel.Children.Add(button);

                if (char.IsLetter(key))
                {
                    _letterKeys.Add(button);
                }
            }

            KeyPanel.Children.Add(rowPanel);
        }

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
        // Example: text "abc", selection start 1, length 2, key "x" gives "ax" with the caret at
        // 2.
        InputBox.Text = InputBox.Text.Remove(start, InputBox.SelectionLength).Insert(start, key);
        InputBox.CaretIndex = start + key.Length;
        InputBox.Focus();
    }

    private void Shift_Changed(object sender, RoutedEventArgs e)
    {
        // A three-state toggle can report null; only true counts as upper case.
        bool upper = ShiftButton.IsChecked == true;
        foreach (Button button in _letterKeys)
        {
            string key = (string)button.Content;
            // The caption itself changes case, so Key_Click inserts whichever case Shift currently
            // shows, for example "Ç" from "ç".
            button.Content = upper ? key.ToUpperInvariant() : key.ToLowerInvariant();
        }
    }

    private void Backspace_Click(object sender, RoutedEventArgs e)
    {
        if (InputBox.SelectionLength > 0)
        {
            InsertText(string.Empty);
            return;
        }

        // Example: "abc" with the caret at 3 gives "ab" with the caret at 2; with the caret at 0,
        // nothing changes.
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
        // This ends the dialog even when IsClosable is false, because TerminalDialog only cancels
        // closing while DialogResult is null.
        DialogResult = true;
    }
}
