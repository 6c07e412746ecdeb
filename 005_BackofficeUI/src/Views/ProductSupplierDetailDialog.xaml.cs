/*
 * Edits or adds a supplier for the given product through ProductSupplierDetailVM, and hands the
 * edited product supplier back as Result.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class ProductSupplierDetailDialog : BackofficeWindow
{
    private readonly ProductSupplierDetailVM _viewModel;

    public Shared.Common.Entities.ProductSupplier? Result { get; private set; }

    public ProductSupplierDetailDialog(Shared.Common.Entities.Product product, Shared.Common.Entities.ProductSupplier? productSupplier = null)
    {
        InitializeComponent();

        _viewModel = new ProductSupplierDetailVM(product, productSupplier);
        _viewModel.Window = this;
        DataContext = _viewModel;
        // Result is set only when the view model closes with ok. DialogResult then closes the
        // dialog, so it must have been opened with ShowDialog.
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
