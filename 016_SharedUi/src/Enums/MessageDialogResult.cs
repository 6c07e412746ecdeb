/*
 * None (0) is the default; Ok aliases OK, both 1.
 */
namespace Shared.Ui.Enums;

public enum MessageDialogResult
{
	None,
	OK,
	Cancel,
	Yes,
	No,
	Ok = OK
}
