/*
 * Builds its own view model from the constructor's arguments and maps that view model's close
 * request to both Result and DialogResult.
 */
using Shared.Client.ViewModels;
using Shared.Ui.Enums;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// The terminal's message box (MessageDialogViewModel's view). Result is the button pressed.
/// </summary>
public partial class MessageDialog : TerminalDialog
{
    public MessageDialogResult Result { get; private set; } = MessageDialogResult.None;

    public MessageDialog(string message, string caption = "", MessageDialogButton button = MessageDialogButton.OK, MessageDialogIcon icon = MessageDialogIcon.None)
    {
        InitializeComponent();

        var viewModel = new MessageDialogViewModel(message, caption, button, icon);
        viewModel.RequestClose += result =>
        {
            Result = result;
            // Only OK and Yes count as confirming. No, Cancel and any other result close with
            // false, and Result keeps which one it was.
            DialogResult = result is MessageDialogResult.OK or MessageDialogResult.Yes;
        };
        DataContext = viewModel;
    }
}
