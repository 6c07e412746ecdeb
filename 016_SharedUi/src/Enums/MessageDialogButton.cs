/*
 * Ok and OkCancel alias OK (0) and OKCancel (1), so both spellings compare equal.
 */
namespace Shared.Ui.Enums;

public enum MessageDialogButton
{
	OK,
	OKCancel,
	YesNo,
	YesNoCancel,
	Ok = OK,
	OkCancel = OKCancel
}
