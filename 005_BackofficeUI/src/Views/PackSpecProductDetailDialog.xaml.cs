/*
 * Edits or adds a pack spec product, with the product's UOM list passed to
 * PackSpecProductDetailVM, and hands the edited entity back as Result.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class PackSpecProductDetailDialog : BackofficeWindow
{
    private readonly PackSpecProductDetailVM _viewModel;

    public Shared.Common.Entities.PackSpecProduct? Result { get; private set; }

    public PackSpecProductDetailDialog(List<Shared.Common.Entities.UOM> productUoms, Shared.Common.Entities.PackSpecProduct? packSpecProduct = null)
    {
        InitializeComponent();

        _viewModel = new PackSpecProductDetailVM(productUoms, packSpecProduct);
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
