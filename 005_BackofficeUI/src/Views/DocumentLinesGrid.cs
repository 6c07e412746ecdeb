using System.Windows.Controls;
using System.Windows.Input;

namespace Backoffice.UI.Views;

/// <summary>
/// The lines grid of the document windows: the cell events their code-behind hands to the view model.
/// </summary>
internal static class DocumentLinesGrid
{
    /// <summary>
    /// Enter on the last line of an editable grid ends that line (the row's edit is committed first).
    /// </summary>
    public static bool IsEndOfLine(object sender, KeyEventArgs e)
    {
        var grid = (DataGrid)sender;
        if (e.Key != Key.Enter || grid.IsReadOnly || grid.Items.Count == 0 || grid.CurrentItem != grid.Items[grid.Items.Count - 1])
            return false;
        grid.CommitEdit(DataGridEditingUnit.Row, true);
        return true;
    }

    /// <summary>
    /// The edited cell's value reaches the line before the view model reads it.
    /// </summary>
    public static void CommitCell(object sender)
    {
        ((TextBox)sender).GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
    }
}
