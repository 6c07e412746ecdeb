/*
 * Implements the message-dialog service by building a MessageDialog from the given text, caption,
 * buttons and icon, then returning its Result.
 */
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Shared.Client.Wpf.Managers;

public class TerminalMessageDialogService : IMessageDialogService
{
    public MessageDialogResult Show(string messageBoxText, string caption = "", MessageDialogButton button = MessageDialogButton.OK, MessageDialogIcon icon = MessageDialogIcon.None)
    {
        MessageDialog dialog = new(messageBoxText, caption, button, icon);
        dialog.ShowDialog();
        // Read only after ShowDialog returns.
        return dialog.Result;
    }
}
