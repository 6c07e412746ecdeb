/*
 * Resolves EggCollectionOverviewVM from the service locator and binds it as the data context. The
 * view model is not given this window through a Window property.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class EggCollectionOverviewWindow : BackofficeWindow
{
    private readonly EggCollectionOverviewVM _viewModel;

    public EggCollectionOverviewWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<EggCollectionOverviewVM>();
        DataContext = _viewModel;
    }
}
