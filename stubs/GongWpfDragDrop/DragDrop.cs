// Stands in for the gong-wpf-dragdrop package: the drop-target contract (IDropTarget, IDropInfo, IDragInfo,
// DropTargetAdorners, RelativeInsertPosition) and the DragDrop.IsDragSource / IsDropTarget / DropHandler
// attached properties, doing item drag and drop between ItemsControls.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace GongSolutions.Wpf.DragDrop;

public interface IDropTarget
{
    void DragOver(IDropInfo dropInfo);
    void Drop(IDropInfo dropInfo);
}

public interface IDragInfo
{
    object? Data { get; }
    UIElement? VisualSource { get; }
    IEnumerable? SourceCollection { get; }
    object? SourceItem { get; }
}

public interface IDropInfo
{
    object? Data { get; }
    IDragInfo DragInfo { get; }
    UIElement? VisualTarget { get; }
    IEnumerable? TargetCollection { get; }
    object? TargetItem { get; }
    int InsertIndex { get; }
    RelativeInsertPosition InsertPosition { get; }
    DragDropEffects Effects { get; set; }
    Type? DropTargetAdorner { get; set; }
    bool IsSameDragDropContextAsSource { get; }
}

[Flags]
public enum RelativeInsertPosition
{
    None = 0,
    BeforeTargetItem = 1,
    AfterTargetItem = 2,
    TargetItemCenter = 4
}

/// <summary>Adorner kinds a drop target asks for; the stand-in only records the choice.</summary>
public static class DropTargetAdorners
{
    public static Type Highlight { get; } = typeof(HighlightAdorner);
    public static Type Insert { get; } = typeof(InsertAdorner);

    public sealed class HighlightAdorner;
    public sealed class InsertAdorner;
}

internal sealed class DragInfo : IDragInfo
{
    public object? Data { get; init; }
    public UIElement? VisualSource { get; init; }
    public IEnumerable? SourceCollection { get; init; }
    public object? SourceItem { get; init; }
    public Point StartPosition { get; init; }
}

internal sealed class DropInfo : IDropInfo
{
    public object? Data { get; init; }
    public required IDragInfo DragInfo { get; init; }
    public UIElement? VisualTarget { get; init; }
    public IEnumerable? TargetCollection { get; init; }
    public object? TargetItem { get; init; }
    public int InsertIndex { get; init; }
    public RelativeInsertPosition InsertPosition { get; init; }
    public DragDropEffects Effects { get; set; }
    public Type? DropTargetAdorner { get; set; }
    public bool IsSameDragDropContextAsSource { get; init; }
}

public static class DragDrop
{
    private const string DataFormat = "GongSolutions.Wpf.DragDrop.Item";
    private static DragInfo? _current;

    public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
        "IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDragSourceChanged));

    public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
        "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDropTargetChanged));

    public static readonly DependencyProperty DropHandlerProperty = DependencyProperty.RegisterAttached(
        "DropHandler", typeof(IDropTarget), typeof(DragDrop), new PropertyMetadata(null));

    public static readonly DependencyProperty DragDropContextProperty = DependencyProperty.RegisterAttached(
        "DragDropContext", typeof(string), typeof(DragDrop), new PropertyMetadata(string.Empty));

    public static bool GetIsDragSource(UIElement element) => (bool)element.GetValue(IsDragSourceProperty);
    public static void SetIsDragSource(UIElement element, bool value) => element.SetValue(IsDragSourceProperty, value);
    public static bool GetIsDropTarget(UIElement element) => (bool)element.GetValue(IsDropTargetProperty);
    public static void SetIsDropTarget(UIElement element, bool value) => element.SetValue(IsDropTargetProperty, value);
    public static IDropTarget? GetDropHandler(UIElement element) => (IDropTarget?)element.GetValue(DropHandlerProperty);
    public static void SetDropHandler(UIElement element, IDropTarget? value) => element.SetValue(DropHandlerProperty, value);
    public static string GetDragDropContext(UIElement element) => (string)element.GetValue(DragDropContextProperty);
    public static void SetDragDropContext(UIElement element, string value) => element.SetValue(DragDropContextProperty, value);

    private static void OnIsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not UIElement element) return;
        element.PreviewMouseLeftButtonDown -= OnDragSourceMouseDown;
        element.PreviewMouseMove -= OnDragSourceMouseMove;
        if ((bool)e.NewValue)
        {
            element.PreviewMouseLeftButtonDown += OnDragSourceMouseDown;
            element.PreviewMouseMove += OnDragSourceMouseMove;
        }
    }

    private static void OnIsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not UIElement element) return;
        element.AllowDrop = (bool)e.NewValue;
        element.DragOver -= OnDragOver;
        element.Drop -= OnDrop;
        if ((bool)e.NewValue)
        {
            element.DragOver += OnDragOver;
            element.Drop += OnDrop;
        }
    }

    private static void OnDragSourceMouseDown(object sender, MouseButtonEventArgs e)
    {
        _current = null;
        if (sender is not ItemsControl itemsControl) return;
        var container = ContainerFromElement(itemsControl, e.OriginalSource as DependencyObject);
        if (container is null) return;

        // Data is only the single item under the mouse, where gong-wpf-dragdrop carries all the
        // selected items when more than one is selected.
        _current = new DragInfo
        {
            Data = itemsControl.ItemContainerGenerator.ItemFromContainer(container),
            SourceItem = itemsControl.ItemContainerGenerator.ItemFromContainer(container),
            VisualSource = itemsControl,
            SourceCollection = itemsControl.ItemsSource ?? itemsControl.Items,
            StartPosition = e.GetPosition(itemsControl)
        };
    }

    private static void OnDragSourceMouseMove(object sender, MouseEventArgs e)
    {
        if (_current is null || e.LeftButton != MouseButtonState.Pressed || sender is not ItemsControl itemsControl)
            return;

        var position = e.GetPosition(itemsControl);
        if (Math.Abs(position.X - _current.StartPosition.X) < SystemParameters.MinimumHorizontalDragDistance &&
            Math.Abs(position.Y - _current.StartPosition.Y) < SystemParameters.MinimumVerticalDragDistance)
            return;

        var data = new DataObject(DataFormat, _current);
        System.Windows.DragDrop.DoDragDrop(itemsControl, data, DragDropEffects.Move | DragDropEffects.Copy);
        _current = null;
    }

    private static DropInfo? CreateDropInfo(object sender, DragEventArgs e)
    {
        if (e.Data.GetData(DataFormat) is not DragInfo dragInfo || sender is not UIElement target)
            return null;

        IEnumerable? targetCollection = null;
        object? targetItem = null;
        var insertIndex = 0;
        var insertPosition = RelativeInsertPosition.None;

        if (target is ItemsControl itemsControl)
        {
            targetCollection = itemsControl.ItemsSource ?? itemsControl.Items;
            insertIndex = itemsControl.Items.Count;
            var container = ContainerFromElement(itemsControl, e.OriginalSource as DependencyObject);
            if (container is not null)
            {
                targetItem = itemsControl.ItemContainerGenerator.ItemFromContainer(container);
                insertIndex = itemsControl.ItemContainerGenerator.IndexFromContainer(container);
                var point = e.GetPosition(container);
                // Only the vertical half of the container decides before or after, and
                // TargetItemCenter is never set; gong-wpf-dragdrop also takes the items panel's
                // orientation into account and can mark the middle of an item as TargetItemCenter.
                if (point.Y > container.RenderSize.Height / 2)
                {
                    insertIndex++;
                    insertPosition = RelativeInsertPosition.AfterTargetItem;
                }
                else
                {
                    insertPosition = RelativeInsertPosition.BeforeTargetItem;
                }
            }
        }

        var sourceContext = dragInfo.VisualSource is null ? string.Empty : GetDragDropContext(dragInfo.VisualSource);
        return new DropInfo
        {
            Data = dragInfo.Data,
            DragInfo = dragInfo,
            VisualTarget = target,
            TargetCollection = targetCollection,
            TargetItem = targetItem,
            InsertIndex = insertIndex,
            InsertPosition = insertPosition,
            IsSameDragDropContextAsSource = sourceContext == GetDragDropContext(target),
            Effects = DragDropEffects.None
        };
    }

    private static void OnDragOver(object sender, DragEventArgs e)
    {
        var dropInfo = CreateDropInfo(sender, e);
        if (dropInfo is null || sender is not UIElement target) return;
        // With no DropHandler set, the effects stay None, so the drop is refused and OnDrop does
        // nothing; gong-wpf-dragdrop instead falls back to its default drop handler, which moves
        // or copies the items itself.
        GetDropHandler(target)?.DragOver(dropInfo);
        e.Effects = dropInfo.Effects;
        e.Handled = true;
    }

    private static void OnDrop(object sender, DragEventArgs e)
    {
        var dropInfo = CreateDropInfo(sender, e);
        if (dropInfo is null || sender is not UIElement target) return;
        var handler = GetDropHandler(target);
        if (handler is null) return;
        handler.DragOver(dropInfo);
        if (dropInfo.Effects != DragDropEffects.None)
            handler.Drop(dropInfo);
        e.Handled = true;
    }

    private static FrameworkElement? ContainerFromElement(ItemsControl itemsControl, DependencyObject? element)
    {
        while (element is not null && element != itemsControl)
        {
            if (element is FrameworkElement fe && itemsControl.ItemContainerGenerator.ItemFromContainer(fe) != DependencyProperty.UnsetValue)
                return fe;
            element = element is Visual or System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
        }
        return null;
    }
}
