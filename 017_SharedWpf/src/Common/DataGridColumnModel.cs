using System.Windows;
using System.Windows.Controls;

namespace Shared.Wpf.Common;

/// <summary>
/// Base of the column definitions a view model hands to a DataGrid (see DataGridExtensions.BindableColumns).
/// Each model builds its own DataGridColumn in <see cref="CreateColumn"/>.
/// </summary>
public abstract class DataGridColumnModel
{
    /// <summary>
    /// The column header.
    /// </summary>
    public string Header { get; init; } = string.Empty;

    /// <summary>
    /// The column width as written in XAML: "Auto", "*", "2*" or a number of pixels.
    /// </summary>
    public string Width { get; init; } = "Auto";

    /// <summary>
    /// Whether the user may sort by this column.
    /// </summary>
    public bool IsSortable { get; init; }

    /// <summary>
    /// The property path the column sorts by.
    /// </summary>
    public string? SortMemberPath { get; init; }

    /// <summary>
    /// Creates the DataGrid column this model describes.
    /// </summary>
    public abstract DataGridColumn CreateColumn();

    /// <summary>
    /// Converts a width as written in XAML ("Auto", "*", "2*", "120") to a DataGridLength.
    /// An empty width is Auto.
    /// </summary>
    protected static DataGridLength ConvertToDataGridLength(string? width)
    {
        if (string.IsNullOrWhiteSpace(width))
        {
            return DataGridLength.Auto;
        }

        return (DataGridLength)new DataGridLengthConverter().ConvertFromInvariantString(width)!;
    }
}
