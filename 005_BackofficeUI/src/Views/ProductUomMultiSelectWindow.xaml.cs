/*
 * Dialog over a ProductUomMultiselectVM built from the optional filter and includes; when the view
 * model asks to close, its outcome becomes this dialog's Result and DialogResult.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class ProductUomMultiSelectWindow : BackofficeWindow
{
    private readonly ProductUomMultiselectVM _viewModel;

    public List<Shared.Common.Entities.UOM>? Result { get; private set; }

    public ProductUomMultiSelectWindow(Shared.Common.Filters.UomFilter? filter = null, string[]? includes = null)
    {
        InitializeComponent();

        _viewModel = new ProductUomMultiselectVM(filter, includes);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += (ok, result) =>
        {
            // When the outcome is false, Result is set to null whatever list came with it. Setting
            // DialogResult closes a window shown with ShowDialog.
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
