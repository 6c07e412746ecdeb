/*
 * The main window receives its view model and logger through the constructor and wires the view
 * model to this window and to Close. Once WPF raises Loaded, it awaits the view model's
 * InitializeAsync.
 */
using System.Windows;
using Backoffice.UI.ViewModels;
using Microsoft.Extensions.Logging;

namespace Backoffice.UI.Views;

/// <summary>
/// The back office's main window: the menu (MainWindowVM) and the dashboard.
/// </summary>
public partial class MainWindow : Window
{
    private readonly MainWindowVM _viewModel;
    private readonly ILogger<MainWindow> _logger;

    public MainWindow(MainWindowVM viewModel, ILogger<MainWindow> logger)
    {
        InitializeComponent();

        _viewModel = viewModel;
        _logger = logger;
        _viewModel.Window = this;
        _viewModel.RequestClose += Close;
        DataContext = _viewModel;

        Loaded += MainWindow_Loaded;
    }

    private async void MainWindow_Loaded(object sender, RoutedEventArgs e)
    {
        try
        {
            await _viewModel.InitializeAsync();
        }
        catch (Exception ex)
        {
            // A failed start is logged, its message is shown, and the window is closed rather than
            // left open.
            _logger.LogError(ex, "Erro ao iniciar a janela principal");
            MessageBox.Show(ex.Message);
            Close();
        }
    }
}
