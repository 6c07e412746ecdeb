using Shared.Common.Models;
using System.Windows;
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
    /// Enter on the last line ends it once the reference typed on it is looked up (committing the row starts that
    /// lookup from the reference cell's LostFocus), so the product lands on this line and not on the one added next.
    /// </summary>
    public static async Task<bool> IsEndOfLineAsync(object sender, KeyEventArgs e, Func<Task> referenceLookup)
    {
        if (!IsEndOfLine(sender, e))
            return false;
        e.Handled = true;
        await referenceLookup();
        return true;
    }

    /// <summary>
    /// The line a double-click landed on; none on the headers or below the last line.
    /// </summary>
    public static DocumentLineModel? DoubleClickedLine(object sender, MouseButtonEventArgs e)
    {
        var row = e.OriginalSource is DependencyObject source ? ((DataGrid)sender).ContainerFromElement(source) as DataGridRow : null;
        return row?.Item as DocumentLineModel;
    }

    /// <summary>
    /// The edited cell's value reaches the line before the view model reads it.
    /// </summary>
    public static void CommitCell(object sender)
    {
        ((TextBox)sender).GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
    }
}
