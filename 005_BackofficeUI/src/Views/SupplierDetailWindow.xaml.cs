using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class SupplierDetailWindow : BackofficeWindow
{
    private readonly SupplierDetailVM _viewModel;

    public SupplierDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new SupplierDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
