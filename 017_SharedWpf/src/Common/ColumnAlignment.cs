namespace Shared.Wpf.Common;

/// <summary>
/// Horizontal alignment for DataGrid columns.
/// </summary>
public enum ColumnHorizontalAlignment
{
    Left,
    Center,
    Right,
    Stretch
}

/// <summary>
/// Text alignment within a DataGrid column.
/// </summary>
public enum ColumnTextAlignment
{
    Left,
    Center,
    Right,
    Justify
}
