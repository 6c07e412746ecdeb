/*
 * Builds the window's XAML, then resolves its view model from the service locator, links it to
 * this window and binds it.
 */
using System.ComponentModel;
using System.Windows;
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class PendingCollectionsTransportWindow : BackofficeWindow
{
    public PendingCollectionsTransportWindow()
    {
        InitializeComponent();

        // Inside the designer, construction stops here, so the XAML still renders without the
        // service locator or any view model.
        if (DesignerProperties.GetIsInDesignMode(this))
        {
            return;
        }

        var viewModel = ServiceLocator.GetRequiredService<PendingCollectionsTransportVM>();
        viewModel.Window = this;
        DataContext = viewModel;
    }
}
