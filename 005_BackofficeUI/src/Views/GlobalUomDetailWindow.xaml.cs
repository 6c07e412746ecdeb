/*
 * Builds a GlobalUomDetailVM from the given UOM, or with null when none is passed, and binds it.
 * No RequestClose handler is attached here.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class GlobalUomDetailWindow : BackofficeWindow
{
    private readonly GlobalUomDetailVM _viewModel;

    public GlobalUomDetailWindow(Shared.Common.Entities.UOM? uom = null)
    {
        InitializeComponent();

        _viewModel = new GlobalUomDetailVM(uom);
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
