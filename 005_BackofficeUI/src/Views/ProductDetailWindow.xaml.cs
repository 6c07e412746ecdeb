using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class ProductDetailWindow : BackofficeWindow
{
    private readonly ProductDetailVM _viewModel;

    public ProductDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new ProductDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
