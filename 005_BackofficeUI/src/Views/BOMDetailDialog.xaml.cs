/*
 * Modal window that edits a bill of materials through BOMDetailVM and exposes the confirmed
 * result. When the view model requests close, DialogResult is set, which ends the dialog, and
 * Result stays null on cancel.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class BOMDetailDialog : BackofficeWindow
{
    private readonly BOMDetailVM _viewModel;

    public Shared.Common.Entities.BOM? Result { get; private set; }

    public BOMDetailDialog(Shared.Common.Entities.BOM? bom = null)
    {
        InitializeComponent();

        _viewModel = new BOMDetailVM(bom);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
