/*
 * Edits or creates a product UOM through ProductUomDetailVM, passing the unit and the fast flag,
 * and returns the resulting id in Result as a dialog outcome.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class ProductUomDetailWindow : BackofficeWindow
{
    private readonly ProductUomDetailVM _viewModel;

    public Guid? Result { get; private set; }

    public ProductUomDetailWindow(Shared.Common.Entities.UOM? uom = null, bool fast = false)
    {
        InitializeComponent();

        _viewModel = new ProductUomDetailVM(uom, fast);
        _viewModel.Window = this;
        DataContext = _viewModel;
        // Result stays null on cancel. Setting DialogResult closes the window.
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
