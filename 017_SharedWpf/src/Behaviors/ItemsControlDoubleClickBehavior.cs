using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Shared.Wpf.Behaviors;

/// <summary>
/// Provides attached properties that allow an <see cref="ICommand"/> to be executed when a
/// double-click occurs on an item within an ItemsControl, unless the click landed on a ButtonBase.
/// </summary>
public static class ItemsControlDoubleClickBehavior
{
    /// Identifies the Command dependency property for ItemsControlDoubleClickBehavior.
    public static readonly DependencyProperty CommandProperty =
        DependencyProperty.RegisterAttached(
            "Command",
            typeof(ICommand),
            typeof(ItemsControlDoubleClickBehavior),
            new PropertyMetadata(null, OnCommandChanged));

    /// <summary>
    /// Sets the command to be executed when the associated UI element is interacted with.
    /// </summary>
    /// <param name="element">The dependency object (such as a UI element) to which the command will be applied.</param>
    /// <param name="value">The command to execute when the element is activated, or null to remove the command.</param>
    public static void SetCommand(DependencyObject element, ICommand? value)
    {
        element.SetValue(CommandProperty, value);
    }

    /// <summary>
    /// Retrieves the command associated with the specified dependency object.
    /// </summary>
    /// <param name="element">The dependency object from which to retrieve the command. Cannot be null.</param>
    /// <returns>An ICommand instance representing the command bound to the specified element, or null if no command is set.</returns>
    public static ICommand? GetCommand(DependencyObject element)
    {
        return (ICommand?)element.GetValue(CommandProperty);
    }

    private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not System.Windows.Controls.ItemsControl itemsControl)
        {
            return;
        }

        itemsControl.MouseDoubleClick -= ItemsControl_MouseDoubleClick;

        if (e.NewValue is ICommand)
        {
            itemsControl.MouseDoubleClick += ItemsControl_MouseDoubleClick;
        }
    }

    private static void ItemsControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        if (sender is not System.Windows.Controls.ItemsControl itemsControl)
        {
            return;
        }

        if (e.OriginalSource is not DependencyObject source)
        {
            return;
        }

        ButtonBase? buttonAncestor = FindAncestor<ButtonBase>(source, itemsControl);
        if (buttonAncestor is not null)
        {
            return;
        }

        FrameworkElement? itemContainer = itemsControl.ContainerFromElement(source) as FrameworkElement;
        if (itemContainer is null)
        {
            return;
        }

        ICommand? command = GetCommand(itemsControl);
        object item = itemContainer.DataContext;

        if (command is not null && command.CanExecute(item))
        {
            command.Execute(item);
            e.Handled = true;
        }
    }

    private static T? FindAncestor<T>(DependencyObject? current, DependencyObject? stopAt = null)
        where T : DependencyObject
    {
        while (current is not null && current != stopAt)
        {
            if (current is T typed)
            {
                return typed;
            }

            current = GetParent(current);
        }

        return null;
    }

    private static DependencyObject? GetParent(DependencyObject current)
    {
        return current is Visual or Visual3D
            ? VisualTreeHelper.GetParent(current)
            : LogicalTreeHelper.GetParent(current);
    }
}
