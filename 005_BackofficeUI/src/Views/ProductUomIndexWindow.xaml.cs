/*
 * Shows the ProductUomIndexVM screen. The view model is resolved from the service locator, not
 * built here, and is then given this window and made the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class ProductUomIndexWindow : BackofficeWindow
{
    private readonly ProductUomIndexVM _viewModel;

    public ProductUomIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<ProductUomIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
