/*
 * Window that hosts the customer list. Its view model is resolved from the service locator, given
 * this window and set as the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class CustomerIndexWindow : BackofficeWindow
{
    private readonly CustomerIndexVM _viewModel;

    public CustomerIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<CustomerIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
