/*
 * Edits or adds a product packaging line through ProductPackagingLineDetailVM, which also receives
 * a list of excluded product ids, and hands the edited line back as Result.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class ProductPackagingLineDetailDialog : BackofficeWindow
{
    private readonly ProductPackagingLineDetailVM _viewModel;

    public Shared.Common.Entities.ProductPackagingLine? Result { get; private set; }

    public ProductPackagingLineDetailDialog(List<Guid> excludedProductIds, Shared.Common.Entities.ProductPackagingLine? productPackagingLine = null)
    {
        InitializeComponent();

        _viewModel = new ProductPackagingLineDetailVM(excludedProductIds, productPackagingLine);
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
