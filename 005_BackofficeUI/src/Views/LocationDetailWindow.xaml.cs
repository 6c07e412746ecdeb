/*
 * Builds a LocationDetailVM for the given id, or with null when none is passed, binds it, and
 * closes the window when the view model raises RequestClose.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class LocationDetailWindow : BackofficeWindow
{
    private readonly LocationDetailVM _viewModel;

    public LocationDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new LocationDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
