/*
 * Opens a customer shipping address in CustomerShippingAddressDetailVM, passing null for a new
 * one, and exposes what the view model returns when it asks to close.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class CustomerShippingAddressDetailDialog : BackofficeWindow
{
    private readonly CustomerShippingAddressDetailVM _viewModel;

    public Shared.Common.Entities.CustomerAddress? Result { get; private set; }

    public CustomerShippingAddressDetailDialog(Shared.Common.Entities.CustomerAddress? customerShippingAddress = null)
    {
        InitializeComponent();

        _viewModel = new CustomerShippingAddressDetailVM(customerShippingAddress);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += (ok, result) =>
        {
            // A cancelled close leaves Result at default, even if the view model passed an
            // address.
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
