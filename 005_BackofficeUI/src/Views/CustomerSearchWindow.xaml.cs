/*
 * Modal customer picker. The optional filter and any include names go to CustomerSearchVM. When
 * the view model requests close, Result holds the chosen customer only on confirm, and setting
 * DialogResult ends the dialog.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class CustomerSearchWindow : BackofficeWindow
{
    private readonly CustomerSearchVM _viewModel;

    public Shared.Common.Entities.Customer? Result { get; private set; }

    public CustomerSearchWindow(Shared.Common.Filters.CustomerFilter? filter = null, params string[] includes)
    {
        InitializeComponent();

        _viewModel = new CustomerSearchVM(filter, includes);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
