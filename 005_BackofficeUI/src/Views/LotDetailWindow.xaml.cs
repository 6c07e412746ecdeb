/*
 * Builds a LotDetailVM around the lot entity it is given, which is required, binds it, and closes
 * the window when the view model raises RequestClose.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class LotDetailWindow : BackofficeWindow
{
    private readonly LotDetailVM _viewModel;

    public LotDetailWindow(Shared.Common.Entities.Lot lot)
    {
        InitializeComponent();

        _viewModel = new LotDetailVM(lot);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
