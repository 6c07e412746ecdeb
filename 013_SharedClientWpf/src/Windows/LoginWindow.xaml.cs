/*
 * Hosts LoginWindowViewModel. It copies the password boxes' text into the view model by hand,
 * because PasswordBox.Password cannot be bound. RequestClose is turned into the dialog result, and
 * Result keeps the login result only when success is true. The PIN is built from on-screen digit
 * buttons or typed in, and the login button or Enter sends it through TouchLoginCommand.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Shared.Client.ViewModels;

namespace Shared.Client.Wpf.Windows;

/// <summary>
/// LoginWindowViewModel's view: user name and password, or PIN. Result is set once the login
/// succeeded.
/// </summary>
public partial class LoginWindow : Window
{
    private readonly LoginWindowViewModel _viewModel;

    public LoginWindowResult? Result { get; private set; }

    public LoginWindow(LoginWindowViewModel viewModel)
    {
        InitializeComponent();

        _viewModel = viewModel;
        DataContext = viewModel;

        viewModel.RequestClose += (success, result) =>
        {
            Result = success ? result : null;
            // Setting DialogResult closes a window opened with ShowDialog.
            DialogResult = success;
        };
        // The view model cannot reach the password boxes, so it asks the view to clear them
        // through these events.
        viewModel.ClearPassword += () => PasswordBox.Clear();
        viewModel.ClearPin += () => PinBox.Clear();
    }

    private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        => _viewModel.Password = PasswordBox.Password;

    private void PinKey_Click(object sender, RoutedEventArgs e)
    {
        // Each digit button's string Content is appended to the PIN. Buttons whose Content is not
        // a string are ignored.
        if (sender is Button { Content: string digit })
            PinBox.Password += digit;
    }

    private void PinClear_Click(object sender, RoutedEventArgs e) => PinBox.Clear();

    private void PinLogin_Click(object sender, RoutedEventArgs e)
        => _viewModel.TouchLoginCommand.Execute(PinBox.Password);

    private void PinBox_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Enter)
            _viewModel.TouchLoginCommand.Execute(PinBox.Password);
    }
}
