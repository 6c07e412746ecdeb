/*
 * Builds the state a message dialog view binds to. The constructor turns a button set and an icon
 * kind into visibility flags, an icon glyph and a colour string, all exposed as change-notifying
 * properties generated from the attributed fields. Four generated commands each raise RequestClose
 * with their matching result. Whoever shows the dialog must subscribe to that event to learn the
 * choice and close the window, because the view model never closes anything itself.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Ui.Enums;

namespace Shared.Client.ViewModels;

public partial class MessageDialogViewModel : ObservableObject
{
    /// <summary>
    /// Raised with the chosen result by every button command; with no subscriber the
    /// null-conditional invoke makes the commands do nothing.
    /// </summary>
    public event Action<MessageDialogResult>? RequestClose;

    /// <summary>
    /// Stays false unless the icon switch picks a visible kind, so an unlisted icon value shows no
    /// icon even though glyph and colour keep their warning defaults.
    /// </summary>
    [ObservableProperty] private bool _IsIconVisible;
    [ObservableProperty] private string? _IconColor = "FFFFA500";
    [ObservableProperty] private FontAwesomeIcon _IconImage = FontAwesomeIcon.Solid_Triangle_Exclamation;
    
    /// <summary>
    /// All four flags start false and the constructor sets only those in the chosen set, so a
    /// button value matching no case leaves the dialog without buttons.
    /// </summary>
    [ObservableProperty] private bool _IsYesButtonVisible;
    [ObservableProperty] private bool _IsNoButtonVisible;
    [ObservableProperty] private bool _IsOkButtonVisible;
    [ObservableProperty] private bool _IsCancelButtonVisible;
    [ObservableProperty] private string? _WindowTitle = string.Empty;
    [ObservableProperty] private string? _Message = string.Empty;


    /// <summary>
    /// Omitted arguments give an empty title and each enum's zero value; which button set and icon
    /// that selects depends on the enum definitions.
    /// </summary>
    public MessageDialogViewModel(string message,
        string title = "",
        MessageDialogButton button = default,
        MessageDialogIcon icon = default)
    {
        WindowTitle = title;
        Message = message;

        switch (button)
        {
            case MessageDialogButton.Ok:
                IsOkButtonVisible = true;
                break;
            case MessageDialogButton.OkCancel:
                IsOkButtonVisible = true;
                IsCancelButtonVisible = true;
                break;
            case MessageDialogButton.YesNo:
                IsYesButtonVisible = true;
                IsNoButtonVisible = true;
                break;
            case MessageDialogButton.YesNoCancel:
                IsYesButtonVisible = true;
                IsNoButtonVisible = true;
                IsCancelButtonVisible = true;
                break;
        }

        // Every listed kind except None sets glyph, colour and visibility together so the three
        // stay consistent; None only restates the default hidden state.
        switch (icon)
        {
            case MessageDialogIcon.None:
                IsIconVisible = false;
                break;
            case MessageDialogIcon.Information:
                IconImage = FontAwesomeIcon.Solid_Circle_Info;
                IconColor = "FF5F9EA0";
                IsIconVisible = true;
                break;
            case MessageDialogIcon.Error:
                IconImage = FontAwesomeIcon.Solid_Circle_X;
                IconColor = "FFFFFFFF";
                IsIconVisible = true;
                break;
            case MessageDialogIcon.Warning:
                IconImage = FontAwesomeIcon.Solid_Triangle_Exclamation;
                IconColor = "FFFFA500";
                IsIconVisible = true;
                break;
            case MessageDialogIcon.StopSign:
                IconImage = FontAwesomeIcon.Solid_Stop;
                IconColor = "FFFF0000";
                IsIconVisible = true;
                break;
            case MessageDialogIcon.Question:
                IconImage = FontAwesomeIcon.Solid_Question;
                IconColor = "FF008000";
                IsIconVisible = true;
                break;
        }
    }

    /// <summary>
    /// Each attributed method yields a generated command, such as YesCommand, for the view's
    /// buttons to bind to.
    /// </summary>
    [RelayCommand]
    private void Yes() => RequestClose?.Invoke(MessageDialogResult.Yes);

    [RelayCommand]
    private void No() => RequestClose?.Invoke(MessageDialogResult.No);

    [RelayCommand]
    private void Ok() => RequestClose?.Invoke(MessageDialogResult.Ok);
    
    [RelayCommand]
    private void Cancel() => RequestClose?.Invoke(MessageDialogResult.Cancel);
}
