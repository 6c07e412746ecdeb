namespace Shared.Ui.Enums;

public enum MessageDialogButton
{
	OK,
	OKCancel,
	YesNo,
	YesNoCancel
}
