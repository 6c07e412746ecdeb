/*
 * Info, Hand and Exclamation alias Information (1), Error (4) and Warning (3).
 */
namespace Shared.Ui.Enums;

public enum MessageDialogIcon
{
	None,
	Information,
	Question,
	Warning,
	Error,
	Success,
	StopSign,
	Asterisk,
	Info = Information,
	Hand = Error,
	Exclamation = Warning
}
