/*
 * Resolves EggProducerSiteIndexVM from the service locator, gives it this window through its
 * Window property and binds it as the data context of the site list.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class EggProducerSiteIndexWindow : BackofficeWindow
{
    private readonly EggProducerSiteIndexVM _viewModel;

    public EggProducerSiteIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<EggProducerSiteIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
