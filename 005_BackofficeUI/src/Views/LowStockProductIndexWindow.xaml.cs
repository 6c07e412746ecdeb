/*
 * Builds the window's XAML, resolves its view model from the service locator, gives it a reference
 * back to this window, then binds it.
 */
using System.Windows;
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class LowStockProductIndexWindow : BackofficeWindow
{
    public LowStockProductIndexWindow()
    {
        InitializeComponent();

        var viewModel = ServiceLocator.GetRequiredService<LowStockProductIndexVM>();
        viewModel.Window = this;
        DataContext = viewModel;
    }
}
