namespace Shared.Wpf.Components;

/// <summary>
/// A specialized text box control that supports FontAwesome prefix and suffix icons with interactive behaviors.
/// </summary>
/// <remarks>
/// <para>Features:</para>
/// <list type="bullet">
/// <item><description>Optional prefix FontAwesome icon</description></item>
/// <item><description>Clear button that appears when text is present to clear the input</description></item>
/// <item><description>Icon button embedded in the suffix with configurable size and click behavior</description></item>
/// <item><description>Customizable Enter key behavior</description></item>
/// </list>
/// </remarks>
[ObservableObject]
public partial class FAIconEditBox : TextBox
{
	#region Dependency Properties

	/// <summary>
	/// Identifies the EnterKeyBehavior dependency property.
	/// </summary>
	public static readonly DependencyProperty EnterKeyBehaviorProperty =
		DependencyProperty.Register(nameof(EnterKeyBehavior), typeof(EnterKeyBehavior), typeof(FAIconEditBox),
			new PropertyMetadata(EnterKeyBehavior.ExecuteIconClick));

	/// <summary>
	/// Identifies the ClickCommandParameter dependency property.
	/// </summary>
	public static readonly DependencyProperty ClickCommandParameterProperty =
		DependencyProperty.Register(nameof(ClickCommandParameter), typeof(object), typeof(FAIconEditBox),
			new PropertyMetadata(null));

	/// <summary>
	/// Identifies the Icon dependency property.
	/// </summary>
	public static readonly DependencyProperty IconProperty =
		DependencyProperty.Register(nameof(Icon), typeof(FontAwesomeIcon?), typeof(FAIconEditBox),
			new FrameworkPropertyMetadata(null,
				FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender,
				OnIconChanged));

	/// <summary>
	/// Identifies the IconPack dependency property.
	/// </summary>
	public static readonly DependencyProperty IconPackProperty =
		DependencyProperty.Register(nameof(IconPack), typeof(FontAwesomePack), typeof(FAIconEditBox),
			new PropertyMetadata(FontAwesomePack.Solid));

	/// <summary>
	/// Identifies the PrefixIcon dependency property.
	/// </summary>
	public static readonly DependencyProperty PrefixIconProperty =
		DependencyProperty.Register(nameof(PrefixIcon), typeof(FontAwesomeIcon?), typeof(FAIconEditBox),
			new FrameworkPropertyMetadata(null,
				FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender,
				OnPrefixIconChanged));

	/// <summary>
	/// Identifies the PrefixIconPack dependency property.
	/// </summary>
	public static readonly DependencyProperty PrefixIconPackProperty =
		DependencyProperty.Register(nameof(PrefixIconPack), typeof(FontAwesomePack), typeof(FAIconEditBox),
			new PropertyMetadata(FontAwesomePack.Solid));

	/// <summary>
	/// Identifies the IconSize dependency property.
	/// </summary>
	public static readonly DependencyProperty IconSizeProperty =
		DependencyProperty.Register(nameof(IconSize), typeof(double), typeof(FAIconEditBox),
			new FrameworkPropertyMetadata(16.0,
				FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender),
			ValidateDimension);

	/// <summary>
	/// Identifies the IconClick dependency property, which defines the command to execute when the icon button is clicked.
	/// </summary>
	public static readonly DependencyProperty IconClickProperty =
		DependencyProperty.Register(nameof(IconClick), typeof(ICommand), typeof(FAIconEditBox),
			new PropertyMetadata(null));

	/// <summary>
	/// Identifies the Clearable dependency property.
	/// </summary>
	public static readonly DependencyProperty ClearableProperty =
		DependencyProperty.Register(nameof(Clearable), typeof(bool), typeof(FAIconEditBox),
			new FrameworkPropertyMetadata(true, OnClearableChanged));

	/// <summary>
	/// Identifies the ClearClick dependency property.
	/// </summary>
	public static readonly DependencyProperty ClearClickProperty =
		DependencyProperty.Register(nameof(ClearClick), typeof(ICommand), typeof(FAIconEditBox),
			new PropertyMetadata(null));

	#endregion

	/// <summary>
	/// Overriding the default style key makes WPF look up this control's own style, not the TextBox
	/// one. Without it, the template would lack the ClearButton and IconButton parts.
	/// </summary>
	static FAIconEditBox()
	{
		DefaultStyleKeyProperty.OverrideMetadata(typeof(FAIconEditBox),
			new FrameworkPropertyMetadata(typeof(FAIconEditBox)));
	}

	#region Dependency Property Accessors

	/// <summary>
	/// Defines the behavior when the Enter key is pressed while the control has focus.
	/// </summary>
	public EnterKeyBehavior EnterKeyBehavior
	{
		get => (EnterKeyBehavior) GetValue(EnterKeyBehaviorProperty);
		set => SetValue(EnterKeyBehaviorProperty, value);
	}

	/// <summary>
	/// Gets or sets the parameter passed to the icon and clear commands.
	/// </summary>
	public object ClickCommandParameter
	{
		get => GetValue(ClickCommandParameterProperty);
		set => SetValue(ClickCommandParameterProperty, value);
	}

	/// <summary>
	/// Gets or sets the icon pack to use for the main suffix icon.
	/// </summary>
	public FontAwesomePack IconPack
	{
		get => (FontAwesomePack) GetValue(IconPackProperty);
		set => SetValue(IconPackProperty, value);
	}

	/// <summary>
	/// Gets or sets the icon pack to use for the prefix icon.
	/// </summary>
	public FontAwesomePack PrefixIconPack
	{
		get => (FontAwesomePack) GetValue(PrefixIconPackProperty);
		set => SetValue(PrefixIconPackProperty, value);
	}

	/// <summary>
	/// Gets or sets the FontAwesome icon to display on the right side of the text box.
	/// </summary>
	public FontAwesomeIcon? Icon
	{
		get => (FontAwesomeIcon?) GetValue(IconProperty);
		set => SetValue(IconProperty, value);
	}

	/// <summary>
	/// Gets or sets the FontAwesome icon to display on the left side of the text box.
	/// </summary>
	public FontAwesomeIcon? PrefixIcon
	{
		get => (FontAwesomeIcon?) GetValue(PrefixIconProperty);
		set => SetValue(PrefixIconProperty, value);
	}

	/// <summary>
	/// Gets or sets the size of the icon in pixels.
	/// </summary>
	public double IconSize
	{
		get => (double) GetValue(IconSizeProperty);
		set => SetValue(IconSizeProperty, value);
	}

	/// <summary>
	/// Gets or sets a value indicating whether the text box can be cleared.
	/// </summary>
	public bool Clearable
	{
		get => (bool) GetValue(ClearableProperty);
		set
		{
			SetValue(ClearableProperty, value);
			RefreshClearVisibility();
		}
	}

	/// <summary>
	/// Gets or sets the visibility of the clear button.
	/// </summary>
	[ObservableProperty] public partial Visibility ClearVisibility { get; set; } = Visibility.Collapsed;

	/// <summary>
	/// Gets or sets the command to execute when the icon button is clicked.
	/// </summary>
	public ICommand IconClick
	{
		get => (ICommand) GetValue(IconClickProperty);
		set => SetValue(IconClickProperty, value);
	}

	/// <summary>
	/// Gets or sets the command to execute when the clear button is clicked.
	/// </summary>
	public ICommand ClearClick
	{
		get => (ICommand) GetValue(ClearClickProperty);
		set => SetValue(ClearClickProperty, value);
	}

	#endregion

	/// <summary>
	/// Rejects negative and infinite sizes. NaN is rejected as well, because NaN &gt;= 0 is false.
	/// Zero is allowed.
	/// </summary>
	private static bool ValidateDimension(object value)
	{
		var dimension = (double) value;
		return dimension >= 0 && !double.IsInfinity(dimension);
	}

	private static void OnClearableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((FAIconEditBox) d).RefreshClearVisibility();
	}

	/// <summary>
	/// Runs on every text edit, so the clear button shows only while there is text.
	/// </summary>
	protected override void OnTextChanged(TextChangedEventArgs e)
	{
		base.OnTextChanged(e);
		RefreshClearVisibility();
	}

	/// <summary>
	/// Forwards to the virtual instance method so subclasses can react to icon changes.
	/// </summary>
	private static void OnIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		var ctrl = (FAIconEditBox) d;
		var oldIcon = (FontAwesomeIcon?) e.OldValue;
		var newIcon = (FontAwesomeIcon?) e.NewValue;
		ctrl.OnIconChanged(oldIcon, newIcon);
	}

	protected virtual void OnIconChanged(FontAwesomeIcon? oldIcon, FontAwesomeIcon? newIcon)
	{
		// Re-raises IsIconVisible so bindings on it re-read after Icon changes.
		OnPropertyChanged("IsIconVisible");
	}

	private static void OnPrefixIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		var ctrl = (FAIconEditBox) d;
		var oldIcon = (FontAwesomeIcon?) e.OldValue;
		var newIcon = (FontAwesomeIcon?) e.NewValue;
		ctrl.OnPrefixIconChanged(oldIcon, newIcon);
	}

	protected virtual void OnPrefixIconChanged(FontAwesomeIcon? oldIcon, FontAwesomeIcon? newIcon)
	{
		// Re-raises IsPrefixIconVisible so bindings on it re-read after PrefixIcon changes.
		OnPropertyChanged("IsPrefixIconVisible");
	}

	/// <summary>
	/// Handled in the preview phase so Enter can be taken before the TextBox inserts a newline.
	/// </summary>
	protected override void OnPreviewKeyDown(KeyEventArgs e)
	{
		// With AcceptsReturn on, only a bare Enter is taken, so Shift+Enter and similar still
		// insert a newline. With AcceptsReturn off, Enter with any modifiers is taken.
		if (e.Key == Key.Enter && (!AcceptsReturn || Keyboard.Modifiers == ModifierKeys.None))
		{
			switch (EnterKeyBehavior)
			{
				// Falls through to the base handler, so Enter keeps its normal TextBox meaning.
				case EnterKeyBehavior.None:
					break;

				case EnterKeyBehavior.ExecuteIconClick:
					ExecuteIconClickCommand();
					// Marking the key handled keeps the TextBox from also acting on this Enter.
					e.Handled = true;
					return;

				case EnterKeyBehavior.UpdateSource:
					// Pushes the text to the bound source now, even if the binding's trigger is
					// LostFocus. When Text is not bound the expression is null and nothing is
					// updated.
					var bindingExpression = GetBindingExpression(TextProperty);
					bindingExpression?.UpdateSource();
					e.Handled = true;
					return;
			}
		}

		base.OnPreviewKeyDown(e);
	}

	public override void OnApplyTemplate()
	{
		// The template must contain Buttons named ClearButton and IconButton. If either is missing
		// or is not a Button, the lines below throw a NullReferenceException.
		base.OnApplyTemplate();

		(GetTemplateChild("ClearButton") as Button)!.Click += ClearButton_Click;

		(GetTemplateChild("IconButton") as Button)!.Click += IconButton_Click;

		GetTemplateChild("PART_ContentHost");
		// Sets the clear button's first state from any text already present when the template is
		// applied.
		RefreshClearVisibility();
	}

	private void IconButton_Click(object sender, RoutedEventArgs e)
	{
		ExecuteIconClickCommand();
	}

	private void ClearButton_Click(object sender, RoutedEventArgs e)
	{
		ExecuteClearClickCommand();
	}

	/// <summary>
	/// Enter and the icon button both come here. The command runs only when it is set and
	/// CanExecute accepts ClickCommandParameter.
	/// </summary>
	protected void ExecuteIconClickCommand()
	{
		if (IconClick != null && IconClick.CanExecute(ClickCommandParameter))
		{
			IconClick.Execute(ClickCommandParameter);
		}
	}

	/// <summary>
	/// The clear button only runs ClearClick; it never empties Text itself, so the command must do
	/// that if wanted.
	/// </summary>
	protected void ExecuteClearClickCommand()
	{
		if (ClearClick != null && ClearClick.CanExecute(ClickCommandParameter))
		{
			ClearClick.Execute(ClickCommandParameter);
		}
	}

	private void OnTextChanged(object sender, TextChangedEventArgs e)
	{
		RefreshClearVisibility();
	}

	/// <summary>
	/// When Clearable is false the button stays collapsed whatever the text is. Null and empty text
	/// both count as no text.
	/// </summary>
	private void RefreshClearVisibility()
	{
		if (!Clearable)
		{
			ClearVisibility = Visibility.Collapsed;
			return;
		}

		ClearVisibility = string.IsNullOrEmpty(Text)
			? Visibility.Collapsed
			: Visibility.Visible;
	}
}
