/*
 * Declares a message dialog whose Show returns the result chosen; ShowError is a default method
 * built on Show.
 */
using Shared.Ui.Enums;
using System.Text.RegularExpressions;

namespace Shared.Ui.Interfaces;

public interface IMessageDialogService
{
	MessageDialogResult Show(string messageBoxText, string caption = "", MessageDialogButton button = MessageDialogButton.OK, MessageDialogIcon icon = MessageDialogIcon.None);

	void ShowError(string messageBoxText, string caption = "")
	{
		// Remove unnecessary localhost data that is shown in exception messages
		messageBoxText = Regex.Replace(messageBoxText, @"An unexpected error occurred invoking .*? on the server. .*?Exception:", string.Empty);

		// The non-greedy regex turns "An unexpected error occurred invoking X on the server.
		// HubException: Bad input" into " Bad input"; Show's result is discarded.
		Show(messageBoxText, caption, MessageDialogButton.OK, MessageDialogIcon.Error);
	}
}
