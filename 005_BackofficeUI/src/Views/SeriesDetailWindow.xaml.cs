/*
 * Shows a series detail screen over a SeriesDetailVM built here from the optional id, which stays
 * null when none is given; the view model gets this window.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class SeriesDetailWindow : BackofficeWindow
{
    private readonly SeriesDetailVM _viewModel;

    public SeriesDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new SeriesDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
