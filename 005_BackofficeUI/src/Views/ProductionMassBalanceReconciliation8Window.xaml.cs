/*
 * Keeps integer text boxes to whole-number input by working out what the text would become and
 * rejecting typed or pasted input when that result fails the check, and sets a fresh view model as
 * the DataContext. Boxes accept digits only, unless their Tag is "Signed", which also allows one
 * leading minus. The paste check is attached when each box loads, and focus selects the whole text
 * so that typing replaces it.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Backoffice.UI.ViewModels;

using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class ProductionMassBalanceReconciliation8Window : BackofficeWindow
{
    /// <summary>
    /// Each pattern needs at least one digit. The empty string and a lone minus are let through
    /// separately by IsAllowedIntegerText.
    /// </summary>
    private static readonly Regex UnsignedIntegerRegex = new("^[0-9]+$", RegexOptions.Compiled);
    private static readonly Regex SignedIntegerRegex = new("^-?[0-9]+$", RegexOptions.Compiled);

    public ProductionMassBalanceReconciliation8Window()
    {
        InitializeComponent();
        DataContext = new ProductionMassBalanceReconciliation8VM();
    }
    /// <summary>
    /// Selecting all on focus makes the next keystroke or paste replace the whole value.
    /// </summary>
    private void IntegerTextBox_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
        if (sender is TextBox textBox)
        {
            textBox.SelectAll();
        }
    }

    private void IntegerTextBox_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        if (sender is not TextBox textBox)
        {
            return;
        }

        // Example: the box holds "12" with the caret at the end and the user types "a". The next
        // text is "12a", which fails the check, so the character is dropped.
        var nextText = GetNextText(textBox, e.Text);
        e.Handled = !IsAllowedIntegerText(textBox, nextText);
    }

    /// <summary>
    /// A WPF TextBox does not pass the space key through PreviewTextInput, so space is blocked here
    /// at key level.
    /// </summary>
    private void IntegerTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Space)
        {
            e.Handled = true;
        }
    }

    private void IntegerTextBox_OnLoaded(object sender, RoutedEventArgs e)
    {
        if (sender is not TextBox textBox)
        {
            return;
        }

        // Removing the handler first keeps it from being attached twice when Loaded fires more
        // than once for the same box.
        DataObject.RemovePastingHandler(textBox, IntegerTextBox_OnPaste);
        DataObject.AddPastingHandler(textBox, IntegerTextBox_OnPaste);
    }

    private void IntegerTextBox_OnPaste(object sender, DataObjectPastingEventArgs e)
    {
        // A paste with no text format is cancelled outright.
        if (sender is not TextBox textBox || !e.DataObject.GetDataPresent(DataFormats.Text))
        {
            e.CancelCommand();
            return;
        }

        var pastedText = e.DataObject.GetData(DataFormats.Text) as string ?? string.Empty;
        var nextText = GetNextText(textBox, pastedText);

        if (!IsAllowedIntegerText(textBox, nextText))
        {
            e.CancelCommand();
        }
    }

    /// <summary>
    /// Rebuilds the text as it would be after the edit: it removes the selection, then inserts the
    /// input at SelectionStart. Example: "1234" with SelectionStart 1 and SelectionLength 2 and
    /// input "9" becomes "14", then "194".
    /// </summary>
    private static string GetNextText(TextBox textBox, string input)
    {
        var currentText = textBox.Text ?? string.Empty;
        if (textBox.SelectionLength > 0)
        {
            currentText = currentText.Remove(textBox.SelectionStart, textBox.SelectionLength);
        }

        return currentText.Insert(textBox.SelectionStart, input);
    }

    private static bool IsAllowedIntegerText(TextBox textBox, string value)
    {
        // Empty text and a lone "-" pass so the user can clear the box or start a negative number.
        // This holds for unsigned boxes too.
        if (string.IsNullOrEmpty(value) || value == "-")
        {
            return true;
        }

        // Tag is compared without regard to case. Any other Tag, null included, means unsigned.
        var isSigned = string.Equals(textBox.Tag as string, "Signed", StringComparison.OrdinalIgnoreCase);
        return isSigned ? SignedIntegerRegex.IsMatch(value) : UnsignedIntegerRegex.IsMatch(value);
    }
}
