/*
 * Implements the message-dialog service on top of the WPF MessageBox. Show converts the shared
 * button and icon enums to their WPF counterparts, calls MessageBox.Show and converts the WPF
 * result back. Each conversion is a static switch that throws ArgumentOutOfRangeException for any
 * value it has no arm for, including undefined casts.
 */
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System;
using System.Windows;

namespace Shared.Client.Wpf.Managers;

public class WpfMessageDialogManager : IMessageDialogService
{
    public MessageDialogResult Show(string messageBoxText, string caption = "", MessageDialogButton button = MessageDialogButton.OK, MessageDialogIcon icon = MessageDialogIcon.None)
        => ConvertToMessageDialogResult(MessageBox.Show(messageBoxText, caption, ConvertToMessageBoxButton(button), ConvertToMessageBoxImage(icon)));

    /// <summary>
    /// Only five results have arms; any other MessageBoxResult the box returns throws instead of
    /// being mapped silently.
    /// </summary>
    private static MessageDialogResult ConvertToMessageDialogResult(MessageBoxResult result)
        => result switch
        {
            MessageBoxResult.None => MessageDialogResult.None,
            MessageBoxResult.OK => MessageDialogResult.OK,
            MessageBoxResult.Cancel => MessageDialogResult.Cancel,
            MessageBoxResult.Yes => MessageDialogResult.Yes,
            MessageBoxResult.No => MessageDialogResult.No,
            _ => throw new ArgumentOutOfRangeException(nameof(result), result, null)
        };

    /// <summary>
    /// Covers four button sets; an out-of-range value throws before any box is shown.
    /// </summary>
    private static MessageBoxButton ConvertToMessageBoxButton(MessageDialogButton button)
        => button switch
        {
            MessageDialogButton.OK => MessageBoxButton.OK,
            MessageDialogButton.OKCancel => MessageBoxButton.OKCancel,
            MessageDialogButton.YesNo => MessageBoxButton.YesNo,
            MessageDialogButton.YesNoCancel => MessageBoxButton.YesNoCancel,
            _ => throw new ArgumentOutOfRangeException(nameof(button), button, null)
        };

    /// <summary>
    /// Asterisk and Information look crossed, but in WPF MessageBoxImage.Asterisk and Information
    /// share one value, as do Hand and Error and Exclamation and Warning, so each icon still
    /// displays as named.
    /// </summary>
    private static MessageBoxImage ConvertToMessageBoxImage(MessageDialogIcon icon)
        => icon switch
        {
            MessageDialogIcon.None => MessageBoxImage.None,
            MessageDialogIcon.Asterisk => MessageBoxImage.Information,
            MessageDialogIcon.Question => MessageBoxImage.Question,
            MessageDialogIcon.Exclamation => MessageBoxImage.Warning,
            MessageDialogIcon.Hand => MessageBoxImage.Error,
            MessageDialogIcon.Information => MessageBoxImage.Asterisk,
            _ => throw new ArgumentOutOfRangeException(nameof(icon), icon, null)
        };
}
