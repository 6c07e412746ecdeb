/*
 * Adds touch-style text entry to WPF controls through attached properties. Setting
 * IsKeyboardEnabled on a TextBox makes it read-only and turns a mouse press on it into a modal
 * dialog. The dialog is a numeric keypad when the box's InputScope lists Digits, and an on-screen
 * keyboard otherwise. On OK, the result is written back, the Text binding is pushed to its source,
 * and the attached Command runs with CommandParameter. TabControlHelper, in the same file, watches
 * each tab's IsVisibleChanged and moves the selection to the first visible tab when the selected
 * one is no longer visible.
 */
using Shared.Wpf.Dialogs;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using WindowsInput;
using WindowsInput.Native;

namespace Shared.Wpf.Behaviors;

public static class KeyboardSupport
{
    #region ICommand property

    /// <summary>
    /// Run by ExecuteCommand only after a dialog is confirmed. A null command means nothing runs.
    /// </summary>
    public static readonly DependencyProperty CommandProperty =
    DependencyProperty.RegisterAttached(
    "Command",
    typeof(ICommand),
    typeof(KeyboardSupport),
    new PropertyMetadata(null));

    public static ICommand GetCommand(DependencyObject obj) =>
    (ICommand)obj.GetValue(CommandProperty);

    public static void SetCommand(DependencyObject obj, ICommand value) =>
    obj.SetValue(CommandProperty, value);

    #endregion

    #region CommandParameter property

    public static readonly DependencyProperty CommandParameterProperty =
    DependencyProperty.RegisterAttached(
    "CommandParameter",
    typeof(object),
    typeof(KeyboardSupport),
    new PropertyMetadata(null));

    public static object GetCommandParameter(DependencyObject obj) =>
    obj.GetValue(CommandParameterProperty);

    public static void SetCommandParameter(DependencyObject obj, object value) =>
    obj.SetValue(CommandParameterProperty, value);

    #endregion

    #region Title property

    /// <summary>
    /// Passed as the second constructor argument to both dialogs. It defaults to an empty string.
    /// </summary>
    public static readonly DependencyProperty TitleProperty =
    DependencyProperty.RegisterAttached(
    "Title",
    typeof(string),
    typeof(KeyboardSupport),
    new PropertyMetadata(string.Empty));

    public static string GetTitle(DependencyObject obj) =>
    (string)obj.GetValue(TitleProperty);

    public static void SetTitle(DependencyObject obj, string value) =>
    obj.SetValue(TitleProperty, value);
    #endregion

    #region IsKeyboardEnabled property

    public static readonly DependencyProperty IsKeyboardEnabledProperty =
    DependencyProperty.RegisterAttached(
    "IsKeyboardEnabled",
    typeof(bool),
    typeof(KeyboardSupport),
    new PropertyMetadata(false, OnIsKeyboardEnabledChanged));

    public static bool GetIsKeyboardEnabled(DependencyObject obj) =>
        (bool)obj.GetValue(IsKeyboardEnabledProperty);

    public static void SetIsKeyboardEnabled(DependencyObject obj, bool value) =>
        obj.SetValue(IsKeyboardEnabledProperty, value);

    /// <summary>
    /// The source is updated first, so the view model already holds the new text when the command
    /// executes. The command is skipped when CanExecute returns false for the parameter.
    /// </summary>
    private static void ExecuteCommand(TextBox textBox)
    {
        textBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
        var command = GetCommand(textBox);
        var parameter = GetCommandParameter(textBox);
        if (command != null && command.CanExecute(parameter))
            command.Execute(parameter);
    }
    /// <summary>
    /// Only TextBox targets react. Turning the flag off sets IsReadOnly to false even if the box
    /// was read-only before it was turned on.
    /// </summary>
    private static void OnIsKeyboardEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TextBox textBox)
            return;
        if ((bool)e.NewValue)
        {
            textBox.IsReadOnly = true;
            textBox.PreviewMouseDown += TextBox_MouseDown;
        }
        else
        {
            textBox.IsReadOnly = false;
            textBox.PreviewMouseDown -= TextBox_MouseDown;
        }
    }

    /// <summary>
    /// Uses PreviewMouseDown, so it runs on the tunnelling pass before the TextBox handles the
    /// press itself.
    /// </summary>
    private static void TextBox_MouseDown(object sender, MouseButtonEventArgs e)
    {
        if (sender is not TextBox textBox) return;

        // Don't open keypad if the click is on a button (e.g. delete X)
        if (e.OriginalSource is DependencyObject source &&
            FindAncestor<Button>(source) != null)
        {
            return;
        }

        // Marking the event handled stops the TextBox from handling the press itself.
        e.Handled = true;

        // With no InputScope, or no Digits entry among its names, the full on-screen keyboard is
        // used.
        bool isDigitsInput = textBox.InputScope?.Names is IList list &&
                             list.Cast<System.Windows.Input.InputScopeName>().Any(n => n.NameValue == InputScopeNameValue.Digits);

        // The dialog opens at Background priority, after the current input event has been
        // processed, rather than blocking inside the mouse handler with ShowDialog.
        Application.Current.Dispatcher.BeginInvoke(
            DispatcherPriority.Background,
            new Action(() =>
            {
                if (isDigitsInput)
                {
                    ShowNumericKeypad(textBox);
                }
                else
                {
                    ShowOnScreenKeyboard(textBox);
                }
                textBox.Focusable = true;
            }));
    }

    private static void ShowNumericKeypad(TextBox textBox)
    {
        var owner = Window.GetWindow(textBox);
        // Both dialogs start from the current text. The owner is the window that contains the
        // TextBox.
        var keypad = new NumericKeypadDialog(textBox.Text, GetTitle(textBox))
        {
            Owner = owner
        };

        // ShowDialog returns a nullable bool. Cancel or close leaves the text unchanged, but focus
        // still returns to the TextBox.
        if (keypad.ShowDialog() == true)
        {
            textBox.Text = keypad.Result;
            // Puts the caret at the end of the new text. A null result gives index 0.
            textBox.CaretIndex = keypad.Result?.Length ?? 0;
            ExecuteCommand(textBox);
        }

        textBox.Focus();
    }

    private static void ShowOnScreenKeyboard(TextBox textBox)
    {
        var owner = Window.GetWindow(textBox);
        var keyboard = new OnScreenKeyboardDialog(textBox.Text, GetTitle(textBox))
        {
            Owner = owner
        };

        if (keyboard.ShowDialog() == true)
        {
            // Focus is restored before the text is set, so the synthesized Return at the end of
            // this block is delivered to this TextBox's window.
            textBox.Focus();
            textBox.Text = keyboard.Result;
            textBox.CaretIndex = textBox.Text?.Length ?? 0;
            ExecuteCommand(textBox);
            // Unlike the keypad path, the full keyboard also sends a real Return key press after
            // the command has already run.
            SendKey(VirtualKeyCode.RETURN);
        }

        textBox.Focus();
    }

    /// <summary>
    /// A new InputSimulator is created per call. KeyPress sends one press and release of the given
    /// key.
    /// </summary>
    private static void SendKey(VirtualKeyCode key)
    {
        var simulator = new InputSimulator();
        simulator.Keyboard.KeyPress(key);
    }

    /// <summary>
    /// Walks the visual tree upward from <paramref name="current"/> until it finds
    /// an ancestor of type <typeparamref name="T"/> or reaches the root (returns null).
    /// </summary>
    private static T? FindAncestor<T>(DependencyObject current) where T : DependencyObject
    {
        while (current != null)
        {
            if (current is T match) return match;
            // VisualTreeHelper.GetParent throws for non-visual elements, such as a Run inside
            // text. The walk then stops and the method returns null.
            try
            {
                current = System.Windows.Media.VisualTreeHelper.GetParent(current);
            }
            catch
            {
                current = null;
            }
        }
        return null;
    }
    #endregion
}

/// <summary>
/// Keeps a TabControl from showing a hidden tab as selected when tabs collapse at run time.
/// </summary>
public static class TabControlHelper
{
    #region AutoSelectFirstVisible property

    public static readonly DependencyProperty AutoSelectFirstVisibleProperty =
    DependencyProperty.RegisterAttached(
    "AutoSelectFirstVisible",
    typeof(bool),
    typeof(TabControlHelper),
    new PropertyMetadata(false, OnEnableChanged));

    public static bool GetAutoSelectFirstVisible(DependencyObject obj) =>
        (bool)obj.GetValue(AutoSelectFirstVisibleProperty);

    public static void SetAutoSelectFirstVisible(DependencyObject obj, bool value) =>
        obj.SetValue(AutoSelectFirstVisibleProperty, value);

    /// <summary>
    /// Only Loaded and Unloaded are hooked here. Per-tab subscriptions start at the next Loaded
    /// event.
    /// </summary>
    private static void OnEnableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TabControl tabControl)
            return;

        if ((bool)e.NewValue)
        {
            tabControl.Loaded += TabControl_Loaded;
            tabControl.Unloaded += TabControl_Unloaded;
        }
        else
        {
            tabControl.Loaded -= TabControl_Loaded;
            tabControl.Unloaded -= TabControl_Unloaded;
        }
    }

    /// <summary>
    /// HookContainers covers tabs whose containers already exist. The generator hook covers
    /// containers created later.
    /// </summary>
    private static void TabControl_Loaded(object sender, RoutedEventArgs e)
    {
        var tabControl = (TabControl)sender;

        HookGenerator(tabControl);
        HookContainers(tabControl);
    }

    private static void TabControl_Unloaded(object sender, RoutedEventArgs e)
    {
        var tabControl = (TabControl)sender;
        // Removes the generator handler saved by HookGenerator, then unhooks each tab that
        // currently has a container.
        if (tabControl.GetValue(GeneratorHandlerProperty) is EventHandler handler)
            tabControl.ItemContainerGenerator.StatusChanged -= handler;
        tabControl.ClearValue(GeneratorHandlerProperty);

        UnhookContainers(tabControl);
    }

    private static readonly DependencyProperty GeneratorHandlerProperty =
    DependencyProperty.RegisterAttached(
    "GeneratorHandler",
    typeof(EventHandler),
    typeof(TabControlHelper),
    new PropertyMetadata(null));

    private static void HookGenerator(TabControl tabControl)
    {
        // The lambda captures this TabControl. It is stored in GeneratorHandler so Unloaded can
        // remove the same instance.
        EventHandler handler = (s, ev) =>
        {
            if (tabControl.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                HookContainers(tabControl);
            }
        };
        tabControl.SetValue(GeneratorHandlerProperty, handler);
        tabControl.ItemContainerGenerator.StatusChanged += handler;
    }

    /// <summary>
    /// Items whose container has not been generated yet get null from ContainerFromItem and are
    /// skipped.
    /// </summary>
    private static void HookContainers(TabControl tabControl)
    {
        foreach (var item in tabControl.Items)
        {
            if (tabControl.ItemContainerGenerator.ContainerFromItem(item) is TabItem tab)
            {
                // detach then attach to avoid double subscription
                tab.IsVisibleChanged -= Tab_IsVisibleChanged;
                tab.IsVisibleChanged += Tab_IsVisibleChanged;
            }
        }
    }

    private static void UnhookContainers(TabControl tabControl)
    {
        foreach (var item in tabControl.Items)
        {
            if (tabControl.ItemContainerGenerator.ContainerFromItem(item) is TabItem tab)
            {
                tab.IsVisibleChanged -= Tab_IsVisibleChanged;
            }
        }
    }

    /// <summary>
    /// Reacts to any tab's visibility change. It leaves the selection alone while the selected
    /// tab's Visibility is Visible.
    /// </summary>
    private static void Tab_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (sender is not TabItem changed)
            return;

        if (ItemsControl.ItemsControlFromItemContainer(changed) is not TabControl tabControl)
            return;

        if (tabControl.SelectedItem != null &&
            tabControl.ItemContainerGenerator.ContainerFromItem(tabControl.SelectedItem) is TabItem current &&
            current.Visibility == Visibility.Visible)
        {
            return;
        }

        SelectFirstVisible(tabControl);
    }

    /// <summary>
    /// Scans in Items order. For example, with tab A collapsed and tabs B and C visible, B is
    /// selected. If no tab is visible, SelectedIndex -1 clears the selection.
    /// </summary>
    private static void SelectFirstVisible(TabControl tabControl)
    {
        // Find the first visible tab
        foreach (var item in tabControl.Items)
        {
            if (tabControl.ItemContainerGenerator.ContainerFromItem(item) is TabItem tab)
            {
                if (tab.Visibility == Visibility.Visible)
                {
                    tabControl.SelectedItem = item;
                    return;
                }
            }
        }

        // All tabs are invisible → none selected
        tabControl.SelectedIndex = -1;
    }
    #endregion
}
