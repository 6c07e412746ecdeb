/*
 * Password entry control that keeps the real password in the bindable Text property while the
 * inner EditBox shows either that text or a run of PasswordChar of the same length. While masked,
 * typing, space, backspace, delete, cut and paste are caught in preview handlers, applied to Text
 * through ReplaceSelection or the delete helpers, and RefreshDisplay then redraws the inner box
 * and places the caret. While visible, edits flow the other way: EditBox_TextChanged copies the
 * inner text into Text. Two flags, _updatingInnerText and _updatingTextFromControl, stop the two
 * directions from feeding back into each other, and CurrentEyeIcon follows IsPasswordVisible.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Shared.Ui.Enums;

namespace Shared.Wpf.UserControls;

/// <summary>
/// Simple password editor based on <see cref="Components.FAIconEditBox"/>.
/// Uses one FontAwesome eye icon as the input postfix button.
/// </summary>
public partial class FAIconPasswordEditBox : UserControl
{
    /// <summary>
    /// Holds the unmasked password and binds two-way by default; OnTextChanged redraws the inner
    /// box when the value is set from outside the control.
    /// </summary>
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        "Text",
        typeof(string),
        typeof(FAIconPasswordEditBox),
        new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
            OnTextChanged));

    /// <summary>
    /// Changing visibility swaps the eye icon and redraws the inner box, keeping the caret where it
    /// was.
    /// </summary>
    public static readonly DependencyProperty IsPasswordVisibleProperty = DependencyProperty.Register(
        "IsPasswordVisible",
        typeof(bool),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(false, OnPasswordVisibilityChanged));

    /// <summary>
    /// A new mask character redraws the hidden text at the same length.
    /// </summary>
    public static readonly DependencyProperty PasswordCharProperty = DependencyProperty.Register(
        "PasswordChar",
        typeof(char),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata('●', OnPasswordCharChanged));

    /// <summary>
    /// ShowPasswordIcon and HidePasswordIcon only feed CurrentEyeIcon through RefreshEyeIcon;
    /// changing either recomputes it.
    /// </summary>
    public static readonly DependencyProperty ShowPasswordIconProperty = DependencyProperty.Register(
        "ShowPasswordIcon",
        typeof(FontAwesomeIcon?),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(FontAwesomeIcon.Eye, OnEyeIconChanged));

    public static readonly DependencyProperty HidePasswordIconProperty = DependencyProperty.Register(
        "HidePasswordIcon",
        typeof(FontAwesomeIcon?),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(FontAwesomeIcon.EyeSlash, OnEyeIconChanged));

    /// <summary>
    /// Derived value with a private setter; it is recomputed from IsPasswordVisible rather than set
    /// by callers.
    /// </summary>
    public static readonly DependencyProperty CurrentEyeIconProperty = DependencyProperty.Register(
        "CurrentEyeIcon",
        typeof(FontAwesomeIcon?),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(null));

    public static readonly DependencyProperty IconPackProperty = DependencyProperty.Register(
        "IconPack",
        typeof(FontAwesomePack),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(FontAwesomePack.Solid));

    public static readonly DependencyProperty PrefixIconProperty = DependencyProperty.Register(
        "PrefixIcon",
        typeof(FontAwesomeIcon?),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(null));

    public static readonly DependencyProperty PrefixIconPackProperty = DependencyProperty.Register(
        "PrefixIconPack",
        typeof(FontAwesomePack),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(FontAwesomePack.Solid));

    public static readonly DependencyProperty IconSizeProperty = DependencyProperty.Register(
        "IconSize",
        typeof(double),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(16d));

    public static readonly DependencyProperty ClearableProperty = DependencyProperty.Register(
        "Clearable",
        typeof(bool),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(true));

    /// <summary>
    /// Passed to both IconClick and ClearClick when they run.
    /// </summary>
    public static readonly DependencyProperty ClickCommandParameterProperty = DependencyProperty.Register(
        "ClickCommandParameter",
        typeof(object),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(null));

    /// <summary>
    /// Optional extra command run after the eye icon toggles visibility, only when its CanExecute
    /// returns true.
    /// </summary>
    public static readonly DependencyProperty IconClickProperty = DependencyProperty.Register(
        "IconClick",
        typeof(ICommand),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(null));

    public static readonly DependencyProperty ClearClickProperty = DependencyProperty.Register(
        "ClearClick",
        typeof(ICommand),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(null));

    /// <summary>
    /// True while RefreshDisplay writes EditBox.Text, so EditBox_TextChanged ignores that write
    /// instead of treating it as user input.
    /// </summary>
    private bool _updatingInnerText;
    /// <summary>
    /// True while SetActualText writes Text, so OnTextChanged skips its redraw; the caller redraws
    /// itself with the caret it wants.
    /// </summary>
    private bool _updatingTextFromControl;

    public FAIconPasswordEditBox()
    {
        TogglePasswordVisibilityCommand = new RelayCommand(TogglePasswordVisibility);
        ClearPasswordCommand = new RelayCommand(ClearPassword);

        InitializeComponent();

        // Pasting is hooked so that, while masked, clipboard text goes into Text rather than into
        // the bullets.
        DataObject.AddPastingHandler(EditBox, EditBox_Pasting);

        // Brings the icon and the inner box in line with the initial property values now that
        // EditBox exists.
        RefreshEyeIcon();
        RefreshDisplay();
    }

    public ICommand TogglePasswordVisibilityCommand { get; }

    public ICommand ClearPasswordCommand { get; }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public bool IsPasswordVisible
    {
        get => (bool)GetValue(IsPasswordVisibleProperty);
        set => SetValue(IsPasswordVisibleProperty, value);
    }

    /// <summary>
    /// Character used when the password is hidden.
    /// Recommended: Unicode '●' because it is visibly wider/stronger than '*'.
    /// </summary>
    public char PasswordChar
    {
        get => (char)GetValue(PasswordCharProperty);
        set => SetValue(PasswordCharProperty, value);
    }

    public FontAwesomeIcon? ShowPasswordIcon
    {
        get => (FontAwesomeIcon?)GetValue(ShowPasswordIconProperty);
        set => SetValue(ShowPasswordIconProperty, value);
    }

    public FontAwesomeIcon? HidePasswordIcon
    {
        get => (FontAwesomeIcon?)GetValue(HidePasswordIconProperty);
        set => SetValue(HidePasswordIconProperty, value);
    }

    public FontAwesomeIcon? CurrentEyeIcon
    {
        get => (FontAwesomeIcon?)GetValue(CurrentEyeIconProperty);
        private set => SetValue(CurrentEyeIconProperty, value);
    }

    public FontAwesomePack IconPack
    {
        get => (FontAwesomePack)GetValue(IconPackProperty);
        set => SetValue(IconPackProperty, value);
    }

    /// <summary>
    /// Optional icon in the text body of the editor.
    /// Null by default, so simple password boxes do not need a lock prefix.
    /// </summary>
    public FontAwesomeIcon? PrefixIcon
    {
        get => (FontAwesomeIcon?)GetValue(PrefixIconProperty);
        set => SetValue(PrefixIconProperty, value);
    }

    /// <summary>
    /// Optional FontAwesome pack used by <see cref="PrefixIcon"/>.
    /// </summary>
    public FontAwesomePack PrefixIconPack
    {
        get => (FontAwesomePack)GetValue(PrefixIconPackProperty);
        set => SetValue(PrefixIconPackProperty, value);
    }

    public double IconSize
    {
        get => (double)GetValue(IconSizeProperty);
        set => SetValue(IconSizeProperty, value);
    }

    public bool Clearable
    {
        get => (bool)GetValue(ClearableProperty);
        set => SetValue(ClearableProperty, value);
    }

    public object ClickCommandParameter
    {
        get => GetValue(ClickCommandParameterProperty);
        set => SetValue(ClickCommandParameterProperty, value);
    }

    public ICommand IconClick
    {
        get => (ICommand)GetValue(IconClickProperty);
        set => SetValue(IconClickProperty, value);
    }

    public ICommand ClearClick
    {
        get => (ICommand)GetValue(ClearClickProperty);
        set => SetValue(ClearClickProperty, value);
    }

    private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (FAIconPasswordEditBox)d;

        // The change came from SetActualText, whose caller is about to call RefreshDisplay with
        // its own caret index.
        if (control._updatingTextFromControl)
            return;

        control.RefreshDisplay();
    }

    private static void OnPasswordVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (FAIconPasswordEditBox)d;
        // The caret is read before redrawing, since replacing the inner text can move it.
        int currentSelectionStart = control.EditBox?.SelectionStart ?? 0;

        control.RefreshEyeIcon();
        control.RefreshDisplay(currentSelectionStart);
    }

    private static void OnPasswordCharChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (FAIconPasswordEditBox)d;
        control.RefreshDisplay();
    }

    private static void OnEyeIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (FAIconPasswordEditBox)d;
        control.RefreshEyeIcon();
    }

    private void EditBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        // When visible the TextBox edits normally and EditBox_TextChanged copies the result into
        // Text.
        if (IsPasswordVisible)
            return;

        // The inner box holds only mask characters, so typed text is spliced into Text at the
        // selection and the event is marked handled to keep the TextBox from inserting it too.
        ReplaceSelection(e.Text);
        e.Handled = true;
    }

    private void EditBox_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (IsPasswordVisible)
            return;

        // Block copying the masked text; cutting only removes the selection.
        if (Keyboard.Modifiers == ModifierKeys.Control)
        {
            if (e.Key == Key.C)
            {
                e.Handled = true;
                return;
            }

            if (e.Key == Key.X)
            {
                ReplaceSelection(string.Empty);
                e.Handled = true;
                return;
            }
        }

        // Deletions are applied to Text directly; left to the TextBox they would only remove a
        // mask character and the next redraw would restore it.
        if (e.Key == Key.Back)
        {
            HandleBackspace();
            e.Handled = true;
            return;
        }

        if (e.Key == Key.Delete)
        {
            HandleDelete();
            e.Handled = true;
            return;
        }

        // Space does not raise PreviewTextInput, so it is inserted here.
        if (e.Key == Key.Space)
        {
            ReplaceSelection(" ");
            e.Handled = true;
            return;
        }
    }

    private void EditBox_Pasting(object sender, DataObjectPastingEventArgs e)
    {
        if (IsPasswordVisible)
            return;

        // Non-text clipboard content is refused outright.
        if (!e.DataObject.GetDataPresent(DataFormats.Text))
        {
            e.CancelCommand();
            return;
        }

        string pastedText = e.DataObject.GetData(DataFormats.Text) as string ?? string.Empty;
        ReplaceSelection(pastedText);

        // Cancelled so the TextBox does not also paste the raw text into the masked display.
        e.CancelCommand();
    }

    private void EditBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_updatingInnerText)
            return;

        // In visible mode the inner box is the source of truth.
        if (IsPasswordVisible)
        {
            SetActualText(EditBox.Text);
            return;
        }

        // Any other change to the masked display is overwritten from Text, which discards it.
        RefreshDisplay();
    }

    private void TogglePasswordVisibility()
    {
        int currentSelectionStart = EditBox.SelectionStart;
        // Setting the property also triggers OnPasswordVisibilityChanged, so the caret is captured
        // first.
        IsPasswordVisible = !IsPasswordVisible;

        RefreshEyeIcon();
        RefreshDisplay(currentSelectionStart);

        // Runs after the state change, so the command sees the new IsPasswordVisible value.
        if (IconClick != null && IconClick.CanExecute(ClickCommandParameter))
            IconClick.Execute(ClickCommandParameter);

        // Returns focus to the box after the icon button was clicked.
        EditBox.Focus();
    }

    private void ClearPassword()
    {
        SetActualText(string.Empty);
        // Caret goes to index 0 of the now empty box before ClearClick runs.
        RefreshDisplay(0);

        if (ClearClick != null && ClearClick.CanExecute(ClickCommandParameter))
            ClearClick.Execute(ClickCommandParameter);

        EditBox.Focus();
    }

    private void ReplaceSelection(string insertion)
    {
        string currentText = Text ?? string.Empty;
        // Mask and real text have equal length, so inner-box indices map straight onto Text;
        // clamping keeps Remove in range. Example: Text "abcd", selection start 1 length 2,
        // insertion "X" gives "aXd" with the caret at 2.
        int selectionStart = Math.Clamp(EditBox.SelectionStart, 0, currentText.Length);
        int selectionLength = Math.Clamp(EditBox.SelectionLength, 0, currentText.Length - selectionStart);

        string newText = currentText
            .Remove(selectionStart, selectionLength)
            .Insert(selectionStart, insertion);

        SetActualText(newText);
        RefreshDisplay(selectionStart + insertion.Length);
    }

    private void HandleBackspace()
    {
        string currentText = Text ?? string.Empty;

        // With a selection, Backspace removes just the selected range.
        if (EditBox.SelectionLength > 0)
        {
            ReplaceSelection(string.Empty);
            return;
        }

        // Caret at the start: nothing before it to delete.
        if (EditBox.SelectionStart <= 0)
            return;

        // Removes the character before the caret. Example: "abc" with caret 2 removes index 1,
        // giving "ac" with caret 1.
        int deleteIndex = EditBox.SelectionStart - 1;
        string newText = currentText.Remove(deleteIndex, 1);

        SetActualText(newText);
        RefreshDisplay(deleteIndex);
    }

    private void HandleDelete()
    {
        string currentText = Text ?? string.Empty;

        if (EditBox.SelectionLength > 0)
        {
            ReplaceSelection(string.Empty);
            return;
        }

        // Caret at the end: nothing after it to delete.
        if (EditBox.SelectionStart >= currentText.Length)
            return;

        // Removes the character after the caret, which stays put.
        int deleteIndex = EditBox.SelectionStart;
        string newText = currentText.Remove(deleteIndex, 1);

        SetActualText(newText);
        RefreshDisplay(deleteIndex);
    }

    private void SetActualText(string? value)
    {
        // Null is stored as empty, and an unchanged value returns early so no change notification
        // fires.
        value ??= string.Empty;

        if (Text == value)
            return;

        _updatingTextFromControl = true;

        try
        {
            // SetCurrentValue changes the value without replacing an existing binding on Text, so
            // two-way bindings stay active.
            SetCurrentValue(TextProperty, value);
        }
        finally
        {
            _updatingTextFromControl = false;
        }
    }

    private void RefreshDisplay(int? caretIndex = null)
    {
        // Property callbacks can run before InitializeComponent has created EditBox; the
        // constructor redraws afterwards.
        if (EditBox == null)
            return;

        string actualText = Text ?? string.Empty;

        // Hidden text is one PasswordChar per real character, keeping caret indices aligned with
        // Text.
        string displayText = IsPasswordVisible
            ? actualText
            : new string(PasswordChar, actualText.Length);

        _updatingInnerText = true;

        try
        {
            // Writing only on a difference avoids an extra TextChanged and caret reset.
            if (EditBox.Text != displayText)
            {
                EditBox.Text = displayText;
            }

            int maxIndex = displayText.Length;
            // Without an explicit index the current caret is kept; it is clamped to the display
            // length and any selection collapses.
            int newCaretIndex = caretIndex ?? EditBox.SelectionStart;

            EditBox.SelectionStart = Math.Clamp(newCaretIndex, 0, maxIndex);
            EditBox.SelectionLength = 0;
        }
        finally
        {
            _updatingInnerText = false;
        }
    }

    private void RefreshEyeIcon()
    {
        // The icon shows the action available: HidePasswordIcon while the password is visible,
        // ShowPasswordIcon while it is masked.
        CurrentEyeIcon = IsPasswordVisible
            ? HidePasswordIcon
            : ShowPasswordIcon;
    }
}
