/*
 * Edits or adds a product packaging, with the product's UOM list passed to
 * ProductPackagingDetailVM, and hands the edited packaging back as Result.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class ProductPackagingDetailDialog : BackofficeWindow
{
    private readonly ProductPackagingDetailVM _viewModel;

    public Shared.Common.Entities.ProductPackaging? Result { get; private set; }

    public ProductPackagingDetailDialog(List<Shared.Common.Entities.UOM> productUoms, Shared.Common.Entities.ProductPackaging? productPackaging = null)
    {
        InitializeComponent();

        _viewModel = new ProductPackagingDetailVM(productUoms, productPackaging);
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
