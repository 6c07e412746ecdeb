/*
 * Resolves EmployeeIndexVM from the service locator, gives it this window through its Window
 * property and binds it as the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class EmployeeIndexWindow : BackofficeWindow
{
    private readonly EmployeeIndexVM _viewModel;

    public EmployeeIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<EmployeeIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
