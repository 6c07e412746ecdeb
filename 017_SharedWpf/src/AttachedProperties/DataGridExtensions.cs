/*
 * Lets a DataGrid take its columns from a bound collection of DataGridColumnModel objects instead
 * of declaring them in markup. When BindableColumns changes, OnBindableColumnsChanged unsubscribes
 * from the old collection and subscribes to the new one if it raises CollectionChanged. It then
 * calls RebuildColumns, which clears the grid and adds one column per model from that model's
 * CreateColumn. The subscribed handler is kept in a private attached property on the same grid, so
 * it can be removed later. IsRequired is a separate boolean attached property with no change
 * callback.
 */
using Shared.Wpf.Common;
using System.Collections;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Wpf.AttachedProperties;

public static class DataGridExtensions
{
    #region IsRequired property

    public static readonly DependencyProperty IsRequiredProperty =
        DependencyProperty.RegisterAttached(
            "IsRequired",
            typeof(bool),
            typeof(DataGridExtensions),
            new PropertyMetadata(false));

    public static void SetIsRequired(DependencyObject obj, bool value)
        => obj.SetValue(IsRequiredProperty, value);

    public static bool GetIsRequired(DependencyObject obj)
        => (bool)obj.GetValue(IsRequiredProperty);

    #endregion

    #region BindableColumns property (grid-level — owned by DataGridExtensions)

    /// <summary>
    /// The value can be any enumerable of models, but only a collection that raises
    /// CollectionChanged keeps the grid's columns up to date after the first build.
    /// </summary>
    public static readonly DependencyProperty BindableColumnsProperty =
        DependencyProperty.RegisterAttached(
            "BindableColumns",
            typeof(IEnumerable<DataGridColumnModel>),
            typeof(DataGridExtensions),
            new PropertyMetadata(null, OnBindableColumnsChanged));

    [AttachedPropertyBrowsableForType(typeof(DataGrid))]
    public static void SetBindableColumns(DataGrid grid, IEnumerable<DataGridColumnModel> value)
        => grid.SetValue(BindableColumnsProperty, value);

    [AttachedPropertyBrowsableForType(typeof(DataGrid))]
    public static IEnumerable<DataGridColumnModel> GetBindableColumns(DataGrid grid)
        => (IEnumerable<DataGridColumnModel>)grid.GetValue(BindableColumnsProperty);

    /// <summary>
    /// Holds, per grid, the exact delegate instance added to the collection's CollectionChanged
    /// event. A new lambda would not be equal to it and could not be used to unsubscribe.
    /// </summary>
    private static readonly DependencyProperty BindableColumnsChangedHandlerProperty =
        DependencyProperty.RegisterAttached(
            "BindableColumnsChangedHandler",
            typeof(NotifyCollectionChangedEventHandler),
            typeof(DataGridExtensions),
            new PropertyMetadata(null));

    private static void SetBindableColumnsChangedHandler(DependencyObject obj, NotifyCollectionChangedEventHandler? value)
        => obj.SetValue(BindableColumnsChangedHandlerProperty, value);

    private static NotifyCollectionChangedEventHandler? GetBindableColumnsChangedHandler(DependencyObject obj)
        => (NotifyCollectionChangedEventHandler?)obj.GetValue(BindableColumnsChangedHandlerProperty);

    private static void OnBindableColumnsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not DataGrid grid) return;

        // Unsubscribe from old collection
        if (e.OldValue is System.Collections.Specialized.INotifyCollectionChanged oldCollection)
        {
            // The handler stored on the grid is the one added when this old collection became the
            // value, so removing it detaches only this grid.
            var handler = GetBindableColumnsChangedHandler(grid);
            if (handler != null)
                oldCollection.CollectionChanged -= handler;
        }

        // Subscribe to new collection
        if (e.NewValue is INotifyCollectionChanged newCollection)
        {
            // Any change kind (add, remove, move, replace or reset) triggers a full rebuild rather
            // than an incremental update of the affected columns.
            NotifyCollectionChangedEventHandler handler = (_, _) => RebuildColumns(grid);
            newCollection.CollectionChanged += handler;
            SetBindableColumnsChangedHandler(grid, handler);
        }
        else
        {
            // A null or non-observable value clears the stored handler, so a later change does not
            // try to remove a stale delegate.
            SetBindableColumnsChangedHandler(grid, null);
        }

        // Runs on every assignment, so columns also appear for a plain list that never raises
        // change events.
        RebuildColumns(grid);
    }

    private static void RebuildColumns(DataGrid grid)
    {
        // Clearing first means the grid ends with exactly the models' columns, in enumeration
        // order. Columns added in markup or code are removed too.
        grid.Columns.Clear();

        // A null value leaves the grid with no columns.
        if (GetBindableColumns(grid) is not { } columns)
            return;

        foreach (var column in columns)
        {
            grid.Columns.Add(column.CreateColumn());
        }
    }

    #endregion
}
