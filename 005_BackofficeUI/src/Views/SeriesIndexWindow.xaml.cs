/*
 * Shows the series index screen over a SeriesIndexVM resolved from the service locator, which is
 * handed this window and made the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class SeriesIndexWindow : BackofficeWindow
{
    private readonly SeriesIndexVM _viewModel;

    public SeriesIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<SeriesIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
