namespace Shared.Wpf.Interfaces;

/// <summary>
/// Interface for ViewModels that handle text input from an on-screen keyboard.
/// </summary>
public interface ITextInputHandler
{
    /// <summary>
    /// Handles text input from an on-screen keyboard.
    /// </summary>
    /// <param name="text">Current text in the input field.</param>
    /// <returns>Task that represents the asynchronous operation.</returns>
    Task HandleTextInputAsync(string text);
}
