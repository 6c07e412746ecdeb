/*
 * Edits or adds a product handling unit type mapping through
 * ProductHandlingUnitTypeMappingDetailVM, starting from the mapping passed in or from null, and
 * hands the result back as a dialog outcome.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class ProductHandlingUnitTypeMappingDetailDialog : BackofficeWindow
{
    private readonly ProductHandlingUnitTypeMappingDetailVM _viewModel;

    public Shared.Common.Entities.ProductHandlingUnitTypeMapping? Result { get; private set; }

    public ProductHandlingUnitTypeMappingDetailDialog(Shared.Common.Entities.ProductHandlingUnitTypeMapping? productHandlingUnitTypeMapping = null)
    {
        InitializeComponent();

        _viewModel = new ProductHandlingUnitTypeMappingDetailVM(productHandlingUnitTypeMapping);
        _viewModel.Window = this;
        DataContext = _viewModel;
        // Result keeps the mapping only when the view model closes with ok. Setting DialogResult
        // closes the dialog.
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
