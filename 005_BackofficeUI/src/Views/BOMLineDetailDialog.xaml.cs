/*
 * Modal window for one bill-of-materials line, built from a list of product ids and an optional
 * existing line. When its view model requests close, Result gets the line only if confirmed, and
 * setting DialogResult ends the dialog.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class BOMLineDetailDialog : BackofficeWindow
{
    private readonly BOMLineDetailVM _viewModel;

    public Shared.Common.Entities.BOMLine? Result { get; private set; }

    public BOMLineDetailDialog(List<Guid> productIds, Shared.Common.Entities.BOMLine? bomLine = null)
    {
        InitializeComponent();

        _viewModel = new BOMLineDetailVM(productIds, bomLine);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
