/*
 * Lets the user pick an employee with a view model resolved from the service locator, and returns
 * the chosen entity in Result. The view model is not given this window.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class EmployeeSearchWindow : BackofficeWindow
{
    private readonly EmployeeSearchVM _viewModel;

    public Shared.Common.Entities.Employee? Result { get; private set; }

    public EmployeeSearchWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<EmployeeSearchVM>();
        DataContext = _viewModel;
        // A cancel leaves Result null, and DialogResult closes the dialog either way.
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
