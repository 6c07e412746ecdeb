/*
 * Resolves GlobalUomIndexVM from the service locator, gives it this window through its Window
 * property and binds it as the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class GlobalUomIndexWindow : BackofficeWindow
{
    private readonly GlobalUomIndexVM _viewModel;

    public GlobalUomIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<GlobalUomIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
