/*
 * Builds a PackSpecDetailVM for the given pack spec id, or with null when none is passed, binds
 * it, and closes the window when the view model raises RequestClose.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class PackSpecDetailWindow : BackofficeWindow
{
    private readonly PackSpecDetailVM _viewModel;

    public PackSpecDetailWindow(Guid? packSpecId = null)
    {
        InitializeComponent();

        _viewModel = new PackSpecDetailVM(packSpecId);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
