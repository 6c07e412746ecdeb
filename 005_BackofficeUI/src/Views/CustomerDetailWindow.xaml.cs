/*
 * Window for editing a customer, or a new one when the id is null; the view model is its data
 * context and its RequestClose event closes it.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class CustomerDetailWindow : BackofficeWindow
{
    private readonly CustomerDetailVM _viewModel;

    public CustomerDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new CustomerDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
