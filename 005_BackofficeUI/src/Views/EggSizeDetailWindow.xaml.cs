/*
 * Builds an EggSizeDetailVM for an existing egg size id, which is required here, binds it, and
 * closes the window when the view model raises RequestClose.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class EggSizeDetailWindow : BackofficeWindow
{
    private readonly EggSizeDetailVM _viewModel;

    public EggSizeDetailWindow(Guid eggSizeId)
    {
        InitializeComponent();

        _viewModel = new EggSizeDetailVM(eggSizeId);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
