/*
 * A ComboBox subtype whose only change is using its own default style.
 */
namespace Shared.Wpf.Components;

public class GroupedComboBox : ComboBox
{
	static GroupedComboBox()
	{
		// Without this, WPF would keep applying the inherited ComboBox theme style.
		DefaultStyleKeyProperty.OverrideMetadata(typeof(GroupedComboBox),
			new FrameworkPropertyMetadata(typeof(GroupedComboBox)));
	}
}
