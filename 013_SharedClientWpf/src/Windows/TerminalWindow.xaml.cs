/*
 * On its first load, gets the terminal, shows its name and lists the terminal's screens. The
 * production requirements button is shown only when the terminal has a finished-product location.
 * Selecting a screen disposes the previous screen's view model, shows the new view and then awaits
 * its initialization. Enter in the barcode box sends the trimmed text to the current screen's view
 * model, if it handles text input. Every async void handler catches its own exceptions and logs
 * them or shows them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Wpf.Managers;
using Shared.Client.Wpf.ViewModels;
using Shared.Client.Wpf.Views;
using Shared.Common.Entities;
using Shared.Ui.Interfaces;
using Shared.Wpf.Interfaces;

namespace Shared.Client.Wpf.Windows;

/// <summary>
/// The terminal's main window: the template's screens on the left, the chosen screen in the middle,
/// and the barcode field on top, whose text goes to the screen when it reads barcodes.
/// </summary>
public partial class TerminalWindow : Window
{
    private readonly TerminalInterfaceManager _terminalInterfaceManager;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ILogger<TerminalWindow> _logger;

    /// <summary>
    /// Null until the Loaded handler has fetched the terminal. ProductionRequirements_Click checks
    /// for that.
    /// </summary>
    private Terminal? _terminal;

    public TerminalWindow(TerminalInterfaceManager terminalInterfaceManager, IMessageDialogService messageDialogService, ILogger<TerminalWindow> logger)
    {
        InitializeComponent();

        _terminalInterfaceManager = terminalInterfaceManager;
        _messageDialogService = messageDialogService;
        _logger = logger;

        Loaded += TerminalWindow_Loaded;
    }

    private async void TerminalWindow_Loaded(object sender, RoutedEventArgs e)
    {
        // The handler unsubscribes itself because WPF can raise Loaded again, for example when the
        // window is re-added to the visual tree.
        Loaded -= TerminalWindow_Loaded;

        // An async void handler has no caller to pass exceptions to, so failures are logged and
        // shown here.
        try
        {
            _terminal = await _terminalInterfaceManager.GetTerminalAsync();
            TerminalNameText.Text = _terminal.Name;

            ProductionRequirementsButton.Visibility = _terminal.FinishedProductLocationId != null ? Visibility.Visible : Visibility.Collapsed;

            var screens = _terminalInterfaceManager.GetScreens(_terminal);
            ScreensList.ItemsSource = screens;
            // Selecting the first screen raises ScreensList_SelectionChanged, which opens it. An
            // empty list selects nothing.
            ScreensList.SelectedItem = screens.FirstOrDefault();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao carregar o terminal");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    private async void ScreensList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The old screen's view model is disposed before its view is removed, but only when it
        // implements IDisposable.
        if (ScreenHost.Content is FrameworkElement { DataContext: IDisposable oldViewModel })
            oldViewModel.Dispose();

        // The host is emptied first, so a failing CreateView does not leave the old screen showing
        // with a disposed view model.
        ScreenHost.Content = null;

        // When nothing is selected, the host stays empty.
        if (ScreensList.SelectedItem is not TerminalScreenEntry entry) return;

        try
        {
            var view = entry.CreateView();
            ScreenHost.Content = view;

            // The view is placed in the host before initialization, so the screen appears while
            // its data loads.
            if (view.DataContext is IAsyncInitializable initializable)
                await initializable.EnsureInitializedAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao abrir o ecrã {Screen}", entry.Code);
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    private async void BarcodeBox_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key != Key.Enter) return;

        // The box is cleared right away, so the next scan starts empty even while the handler is
        // still running. Text of only whitespace is dropped.
        var text = BarcodeBox.Text.Trim();
        BarcodeBox.Clear();
        if (string.IsNullOrEmpty(text)) return;

        // Screens whose view model does not implement ITextInputHandler ignore scanned text.
        if (ScreenHost.Content is FrameworkElement { DataContext: ITextInputHandler handler })
            await handler.HandleTextInputAsync(text);
    }

    private async void ProductionRequirements_Click(object sender, RoutedEventArgs e)
    {
        // Does nothing until the terminal is loaded, or when the terminal has no finished-product
        // location.
        if (_terminal?.FinishedProductLocationId == null) return;

        var viewModel = new ProductionRequirementsOverviewViewModel(_terminal.FinishedProductLocationId.Value);
        var window = new Window
        {
            Title = "Necessidades de produção",
            Owner = this,
            Width = 1000,
            Height = 700,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            Content = new ProductionRequirementsOverviewView { DataContext = viewModel }
        };
        // When the view model asks to close, this dialog window closes.
        viewModel.RequestClose += (_, _) => window.Close();
        // ShowDialog blocks until the window closes, so initialization is started from the
        // window's Loaded event.
        window.Loaded += async (_, _) => await viewModel.EnsureInitializedAsync();
        window.ShowDialog();
    }

    /// <summary>
    /// Logout only closes this window.
    /// </summary>
    private void Logout_Click(object sender, RoutedEventArgs e) => Close();
}
