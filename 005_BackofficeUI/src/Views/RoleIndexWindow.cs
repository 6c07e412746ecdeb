/*
 * Shows the role list window, taking its view model from the service locator instead of
 * constructing it.
 */
using System.Windows;
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class RoleIndexWindow : BackofficeWindow
    {
        public RoleIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<RoleIndexVM>();
            // The view model is linked back to this window before it is bound.
            viewModel.Window = this;

            DataContext = viewModel;
        }
    }
}
