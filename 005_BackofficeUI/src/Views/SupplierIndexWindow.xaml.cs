using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class SupplierIndexWindow : BackofficeWindow
{
    private readonly SupplierIndexVM _viewModel;

    public SupplierIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<SupplierIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
